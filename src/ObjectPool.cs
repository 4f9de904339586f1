/*
 * Plain data for a pool: a source object, a size cap, a parent folder and its idle instances.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool
{
	public GameObject source;
	public int maxAmount;
	public GameObject folder;
	
	public List<GameObject> unusedList = new List<GameObject>();
}
