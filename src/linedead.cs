/*
 * Start caches the player's transform, found by the "ppppp" tag, and this object's own transform.
 * Update is empty.
 */
using UnityEngine;

public class linedead : MonoBehaviour
{
    private void Start()
    {
        this.player = GameObject.FindWithTag("ppppp").transform;
        this.planetp1 = base.gameObject.transform;
    }

    private void Update()
    {
    }

    private Transform player;

    private Transform planetp1;

    private float deadlineover;
}
