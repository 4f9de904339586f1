// Stand-in for DOTween (DG.Tweening): DOTween.To, Tweener, TweenParams, Ease and LoopType.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace DG.Tweening
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	public enum Ease { Linear, OutQuad, OutCubic, OutQuint, OutElastic }

	public enum LoopType { Restart, Yoyo }

	public static class DOTween
	{
		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return Tweener.Create(getter, setter, endValue, duration, Mathf.LerpUnclamped, TargetOf(getter), null);
		}

		public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
		{
			return Tweener.Create(getter, setter, endValue, duration, Vector3.LerpUnclamped, TargetOf(getter), null);
		}

		// A getter such as () => this.field is bound to the script that wrote it; when that script is
		// destroyed the tween stops, as a shortcut tween stops with its transform or camera.
		static UnityEngine.Object TargetOf(Delegate getter)
		{
			return getter.Target as UnityEngine.Object;
		}
	}

	public class TweenParams
	{
		internal bool hasEase;
		internal Ease ease;

		public TweenParams SetEase(Ease ease)
		{
			this.ease = ease;
			hasEase = true;
			return this;
		}
	}

	public class Tweener
	{
		// The latest shortcut tween of each target and property, so a new one can replace it.
		static readonly ConditionalWeakTable<UnityEngine.Object, Dictionary<string, Tweener>> current =
			new ConditionalWeakTable<UnityEngine.Object, Dictionary<string, Tweener>>();

		readonly float duration;
		UnityEngine.Object target;
		bool hasTarget;
		string property;
		Action begin;
		Action<float> apply;
		Action<bool> land;

		Ease ease = Ease.OutQuad;
		float amplitude = 1f;
		float period = 0.3f;
		int loops = 1;
		LoopType loopType = LoopType.Restart;
		float elapsed;
		bool started;
		bool killed;

		Tweener(float duration)
		{
			this.duration = duration;
		}

		internal static Tweener Create<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
			Func<T, T, float, T> lerp, UnityEngine.Object target, string property)
		{
			var tween = new Tweener(duration);
			T start = default(T);
			tween.begin = () => start = getter();
			tween.apply = p => setter(lerp(start, endValue, p));
			tween.land = atEnd => setter(atEnd ? endValue : start);
			tween.target = target;
			tween.hasTarget = !ReferenceEquals(target, null);
			tween.property = property;
			// A new shortcut tween marks the earlier one on the same target and property as
			// killed. DOTween does not do this: two tweens on one property both run until one of
			// them is killed.
			if (property != null)
			{
				var byProperty = current.GetOrCreateValue(target);
				if (byProperty.TryGetValue(property, out Tweener old))
					old.killed = true;
				byProperty[property] = tween;
			}
			FrameDriver.AddTicker(tween.Tick);
			return tween;
		}

		public Tweener SetEase(Ease ease)
		{
			this.ease = ease;
			return this;
		}

		// For OutElastic the second argument is the amplitude of the wobble.
		public Tweener SetEase(Ease ease, float overshoot)
		{
			this.ease = ease;
			amplitude = overshoot;
			return this;
		}

		// loops: how many times to play; -1 plays forever. Yoyo plays every second loop backwards.
		public Tweener SetLoops(int loops, LoopType loopType)
		{
			this.loops = loops;
			this.loopType = loopType;
			return this;
		}

		// Stops the tween where it is; a killed tween never runs again.
		public void Kill()
		{
			Stop();
		}

		public Tweener SetAs(TweenParams tweenParams)
		{
			if (tweenParams.hasEase)
				ease = tweenParams.ease;
			return this;
		}

		bool Tick()
		{
			if (killed || (hasTarget && target == null))
			{
				Stop();
				return false;
			}
			if (!started)
			{
				started = true;
				begin();
			}
			elapsed += Time.deltaTime;
			if (duration <= 0f || (loops >= 0 && elapsed >= duration * Math.Max(loops, 1)))
			{
				int last = Math.Max(loops, 1) - 1;
				land(!(loopType == LoopType.Yoyo && last % 2 == 1));
				Stop();
				return false;
			}
			int cycle = (int)(elapsed / duration);
			float t = elapsed / duration - cycle;
			if (loopType == LoopType.Yoyo && cycle % 2 == 1)
				t = 1f - t;
			apply(Evaluate(t));
			return true;
		}

		void Stop()
		{
			killed = true;
			if (property != null && current.TryGetValue(target, out var byProperty)
				&& byProperty.TryGetValue(property, out Tweener latest) && latest == this)
				byProperty.Remove(property);
		}

		float Evaluate(float t)
		{
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.OutCubic: return 1f - Mathf.Pow(1f - t, 3f);
				case Ease.OutQuint: return 1f - Mathf.Pow(1f - t, 5f);
				case Ease.OutElastic: return OutElastic(t);
				default: return 1f - (1f - t) * (1f - t);
			}
		}

		// Decaying sine around 1: starts at 0, swings by about `amplitude`, and is exactly 1 at t = 1.
		float OutElastic(float t)
		{
			if (t <= 0f) return 0f;
			if (t >= 1f) return 1f;
			float a = amplitude;
			float s;
			if (a < 1f)
			{
				a = 1f;
				s = period / 4f;
			}
			else
				s = period / (2f * Mathf.PI) * (float)Math.Asin(1f / a);
			return a * Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - s) * (2f * Mathf.PI) / period) + 1f;
		}
	}

	public static class TweenShortcuts
	{
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			return Tweener.Create(() => target.localPosition, v => target.localPosition = v, endValue, duration,
				Vector3.LerpUnclamped, target, "localPosition");
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Tweener.Create(() => target.localScale, v => target.localScale = v, endValue, duration,
				Vector3.LerpUnclamped, target, "localScale");
		}

		public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
		{
			return Tweener.Create(() => target.orthographicSize, v => target.orthographicSize = v, endValue, duration,
				Mathf.LerpUnclamped, target, "orthographicSize");
		}
	}
}
