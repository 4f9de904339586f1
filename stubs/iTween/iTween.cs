// Stand-in for iTween: Hash, MoveTo, ScaleUpdate, Stop and the EaseType eases.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInCubic, easeOutCubic, easeOutQuint, easeInOutSine, easeOutExpo, easeInOutExpo }

	// A running MoveTo: start is read on its first Update.
	Vector3 endPosition;
	bool isLocal;
	EaseType easeType;
	float duration;
	float elapsed;
	Vector3 startPosition;
	bool started;
	bool stopped;

	// Pairs of key, value; string keys are kept in lower case.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			object key = args[i] is string s ? s.ToLowerInvariant() : args[i];
			table[key] = args[i + 1];
		}
		return table;
	}

	// Keys read: "position" (Vector3), "islocal" (bool), "easetype" (EaseType or its name), "time".
	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (target == null)
			return;
		Stop(target);
		var tween = target.AddComponent<iTween>();
		tween.endPosition = (Vector3)args["position"];
		tween.isLocal = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]);
		tween.easeType = ReadEase(args, EaseType.easeOutExpo);
		tween.duration = ReadFloat(args, "time", 1f);
	}

	// No component: each call moves localScale one damped step of Time.deltaTime / time toward "scale",
	// so it only arrives when called every frame. The ease type is not used.
	public static void ScaleUpdate(GameObject target, Hashtable args)
	{
		if (target == null)
			return;
		Transform tr = target.transform;
		Vector3 end = (Vector3)args["scale"];
		float time = ReadFloat(args, "time", 1f);
		float step = time > 0f ? Time.deltaTime / time : 1f;
		Vector3 scale = Vector3.Lerp(tr.localScale, end, step);
		Vector3 gap = end - scale;
		if (gap.x * gap.x + gap.y * gap.y + gap.z * gap.z < 1e-8f)
			scale = end;
		tr.localScale = scale;
	}

	// Removes every iTween on the object.
	public static void Stop(GameObject target)
	{
		if (target == null)
			return;
		foreach (var tween in target.GetComponents<iTween>())
		{
			tween.stopped = true;
			Destroy(tween);
		}
	}

	void Update()
	{
		if (stopped)
			return;
		if (!started)
		{
			started = true;
			startPosition = isLocal ? transform.localPosition : transform.position;
		}
		elapsed += Time.deltaTime;
		Vector3 position;
		bool done = elapsed >= duration;
		if (done)
			position = endPosition;
		else
			position = Vector3.LerpUnclamped(startPosition, endPosition, Evaluate(easeType, elapsed / duration));
		if (isLocal)
			transform.localPosition = position;
		else
			transform.position = position;
		if (done)
		{
			stopped = true;
			Destroy(this);
		}
	}

	static float ReadFloat(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	static EaseType ReadEase(Hashtable args, EaseType fallback)
	{
		object value = args["easetype"];
		if (value is EaseType ease)
			return ease;
		if (value is string name && Enum.TryParse(name, true, out EaseType parsed))
			return parsed;
		return fallback;
	}

	static float Evaluate(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: return 1f - Mathf.Pow(1f - t, 3f);
			case EaseType.easeOutQuint: return 1f - Mathf.Pow(1f - t, 5f);
			case EaseType.easeInOutSine: return (1f - Mathf.Cos(Mathf.PI * t)) / 2f;
			case EaseType.easeOutExpo: return 1f - Mathf.Pow(2f, -10f * t);
			case EaseType.easeInOutExpo:
				if (t <= 0f) return 0f;
				if (t < 0.5f) return Mathf.Pow(2f, 20f * t - 10f) / 2f;
				return 1f - Mathf.Pow(2f, 10f - 20f * t) / 2f;
			default: return t;
		}
	}
}
