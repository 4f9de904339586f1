/*
 * When it starts, this sets the particle start color to lockedch.opencolor.
 */
using UnityEngine;

public class opencolorchange : MonoBehaviour
{
    private void Start()
    {
        base.gameObject.GetComponent<ParticleSystem>().startColor = lockedch.opencolor;
    }

    private ParticleSystem op;
}
