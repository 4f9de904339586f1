using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out instances of the scene's pool records by prefab name and takes them back. gos is the
/// list of planets that FauxGravityBody searches for the nearest one.
/// </summary>
public class ObjectPoolManager : Singleton<ObjectPoolManager> {
	public List<ObjectPool> pools = new List<ObjectPool>();
	public List<GameObject> gos = new List<GameObject>();
	private Dictionary<GameObject, ObjectPool> owner = new Dictionary<GameObject, ObjectPool>();
	private Dictionary<ObjectPool, List<GameObject>> used = new Dictionary<ObjectPool, List<GameObject>>();

	/// <summary>
	/// An active instance of the pool whose source has this name: a spare one, else a new one under
	/// the pool's folder while the pool holds fewer than maxAmount, else its oldest one in use.
	/// </summary>
	public GameObject Get (string name) {
		ObjectPool pool = pools.Find (p => p.source.name == name);
		if (!used.ContainsKey (pool)) {
			used [pool] = new List<GameObject> ();
		}
		pool.unusedList.RemoveAll (g => g == null);
		used [pool].RemoveAll (g => g == null);
		GameObject go;
		if (pool.unusedList.Count > 0) {
			go = pool.unusedList [0];
			pool.unusedList.RemoveAt (0);
		} else if (used [pool].Count < pool.maxAmount) {
			go = Instantiate (pool.source);
			go.transform.SetParent (pool.folder.transform, true);
			owner [go] = pool;
		} else {
			go = used [pool] [0];
			used [pool].RemoveAt (0);
			go.SetActive (false);
		}
		used [pool].Add (go);
		go.SetActive (true);
		return go;
	}

	/// <summary>
	/// Back to its pool, inactive; freeing it again before the next Get changes nothing.
	/// </summary>
	public void Free (GameObject go) {
		ObjectPool pool;
		if (!owner.TryGetValue (go, out pool) || pool.unusedList.Contains (go)) {
			return;
		}
		used [pool].Remove (go);
		go.SetActive (false);
		pool.unusedList.Add (go);
	}

	public void ListClear () {
		gos.Clear ();
	}
}
