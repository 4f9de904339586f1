/*
 * Controls a sound on/off toggle stored as cc, which is 1 for on and -1 for off. The value is
 * saved under "startcc1" and published each frame in the static soundban, which other scripts
 * read. Update keeps ten AudioSources and the ban overlay matched to cc every frame. A tap flips
 * the sign of cc and saves it.
 */
using UnityEngine;

public class effectsound : MonoBehaviour
{
    private void Start()
    {
        this.bane = this.ban.GetComponent<Renderer>();
        this.audios = this.mute1.GetComponent<AudioSource>();
        this.audios1 = this.mute2.GetComponent<AudioSource>();
        this.audios2 = this.mute3.GetComponent<AudioSource>();
        this.audios3 = this.mute4.GetComponent<AudioSource>();
        this.audios4 = this.mute5.GetComponent<AudioSource>();
        this.audios5 = this.mute6.GetComponent<AudioSource>();
        // These two sources are found by tag rather than through Inspector fields, so objects
        // tagged "effect1" and "generater" must exist when Start runs.
        this.audios6 = GameObject.FindWithTag("effect1").GetComponent<AudioSource>();
        this.audios7 = GameObject.FindWithTag("generater").GetComponent<AudioSource>();
        this.audios8 = this.mute7.GetComponent<AudioSource>();
        this.audios9 = this.mute8.GetComponent<AudioSource>();
        this.cc = PlayerPrefs.GetFloat("startcc1");
        // A missing key reads as 0. That case is turned into 1, so sound starts on the first time
        // the game runs.
        if (cc == 0f)
        {
            cc = 1f;
        }
    }

    /// <summary>
    /// This runs every frame, so the mute state is reapplied even if another script changes it. Any
    /// cc value other than 1 or -1 would leave the sources as they are.
    /// </summary>
    private void Update()
    {
        effectsound.soundban = this.cc;
        if (this.cc == 1f)
        {
            // The ban renderer is the visible "sound off" mark; it is hidden while sound is on.
            this.bane.enabled = false;
            this.audios5.mute = false;
            this.audios7.mute = false;
            this.audios6.mute = false;
            this.audios.mute = false;
            this.audios1.mute = false;
            this.audios2.mute = false;
            this.audios3.mute = false;
            this.audios4.mute = false;
            this.audios8.mute = false;
            this.audios9.mute = false;
        }
        if (this.cc == -1f)
        {
            this.bane.enabled = true;
            this.audios5.mute = true;
            this.audios7.mute = true;
            this.audios6.mute = true;
            this.audios.mute = true;
            this.audios1.mute = true;
            this.audios2.mute = true;
            this.audios3.mute = true;
            this.audios4.mute = true;
            this.audios8.mute = true;
            this.audios9.mute = true;
        }
    }

    private void OnMouseDown()
    {
        // Multiplying by -1 toggles between 1 and -1. For example, 1 becomes -1 and is saved
        // immediately, so the choice is kept across sessions.
        this.cc *= -1f;
        PlayerPrefs.SetFloat("startcc1", this.cc);
        Debug.Log(this.cc);
        // The following Update applies the full state for the new cc. It overrides whatever this
        // branch set.
        if (this.cc == -1f)
        {
            this.bane.enabled = true;
            this.audios5.mute = true;
            this.audios7.mute = true;
            this.audios6.mute = true;
            this.audios.mute = false;
            this.audios1.mute = false;
            this.audios2.mute = false;
            this.audios3.mute = false;
            this.audios4.mute = false;
            this.audios8.mute = false;
            this.audios9.mute = false;
        }
        else
        {
            this.bane.enabled = false;
            this.audios5.mute = false;
            this.audios7.mute = false;
            this.audios6.mute = false;
            this.audios.mute = false;
            this.audios1.mute = false;
            this.audios2.mute = false;
            this.audios3.mute = false;
            this.audios4.mute = false;
            this.audios8.mute = false;
            this.audios9.mute = false;
        }
    }

    public GameObject ban;

    public GameObject mute1;

    public GameObject mute2;

    public GameObject mute3;

    public GameObject mute4;

    public GameObject mute5;

    public GameObject mute6;

    public GameObject mute7;

    public GameObject mute8;

    /// <summary>
    /// This holds 1 for sound on or -1 for sound off, once Start has run.
    /// </summary>
    private float cc;

    private AudioSource audios;

    private AudioSource audios1;

    private AudioSource audios2;

    private AudioSource audios3;

    private AudioSource audios4;

    private AudioSource audios5;

    private AudioSource audios6;

    private AudioSource audios7;

    private AudioSource audios8;

    private AudioSource audios9;

    private Renderer bane;

    public static float soundban;
}
