using UnityEngine;

/// <summary>
/// Spawns the end-of-game effect at the position that controlv3.endposition holds when endss is
/// called.
/// </summary>
public class endeffect :Singleton<endeffect>
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public GameObject effect;
    public ParticleSystem[] ch;
    public void endss()
    {
        // A new instance is created on each call rather than drawn from the pool.
        Instantiate(effect, controlv3.endposition, Quaternion.identity);
    }
}
