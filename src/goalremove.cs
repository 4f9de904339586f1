/*
 * Returns this pooled object to ObjectPoolManager and drops it from the gos list, so
 * FindClosestEnemy stops scoring it; this happens on any collision or while deadline.fgn is 2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class goalremove : MonoBehaviour {
    void Start () 
    {
        
    }
    void Update () 
    {
        if(deadline.fgn==2)
        {
            ObjectPoolManager.Instance.Free(this.gameObject);
            ObjectPoolManager.Instance.gos.Remove(this.gameObject);
        }
    }
    void OnCollisionEnter(Collision other)
    { 
        ObjectPoolManager.Instance.Free(this.gameObject);
        ObjectPoolManager.Instance.gos.Remove(this.gameObject);
    }
}
