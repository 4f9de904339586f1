/*
 * Plays a clip when this object's particles hit a danger-tagged object, and hands the object back
 * to the pool once no camera sees it.
 */
using UnityEngine;

public class psound : MonoBehaviour
{
    public AudioClip psClip;

    ParticleSystem.MainModule color;

    float deadlineover;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnBecameInvisible()
    {
     
        Singleton<ObjectPoolManager>.Instance.Free(this.gameObject);
    }

    void OnParticleCollision(GameObject other)
    {

        if (other.gameObject.CompareTag("danger"))
        {
            // Sound plays only while effectsound.soundban equals 1.
            if (effectsound.soundban==1) {
                this.GetComponent<AudioSource>().clip = psClip;
                this.GetComponent<AudioSource>().Play();
            }

        }


    }
}
