/*
 * Each frame computes the angle, in degrees, of this object's world position around the origin, in
 * the range -180 to 180.
 */
using UnityEngine;

public class direction : MonoBehaviour {
    
    private Vector3 localVelocity;
    public GameObject sprite;
    public GameObject sss;
    void Start () {
    }
    
    void Update () 
    {
        Vector3 dir = transform.position;
        float angle = Mathf.Atan2(dir.y,dir.x) * Mathf.Rad2Deg;
        
    }
}
