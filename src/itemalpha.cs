/*
 * Start caches the TrailRenderer on this object and its material. Update is empty, so no per-frame
 * work is done.
 */
using UnityEngine;

public class itemalpha : MonoBehaviour
{
    private void Start()
    {
        this.Tcolor = new Vector4(1f, 1f, 1f, 0f);
        this.line = base.gameObject.GetComponent<TrailRenderer>();
        this.trailM = this.line.material;
    }

    private void Update()
    {
    }

    public GameObject itemTrail;

    private TrailRenderer line;

    private Material trailM;

    private Color Tcolor;
}
