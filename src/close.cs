using UnityEngine;

/// <summary>
/// Opens the exit dialog through menu option3 and Exitopen, and sets sigle.closeopen. A tap also
/// plays SsClip.
/// </summary>
public class close : Singleton<close>
{
    private void Start()
    {
    }

    private void OnMouseDown()
    {
        sigle.closeopen = true;

        menu.Instance.option3();

        menu.Instance.Exitopen();

        // The click sound plays only while effectsound has published 1, meaning sound is on.
        if (effectsound.soundban == 1f)
        {
            this.GetComponent<AudioSource>().clip = this.SsClip;
            this.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// These are the same steps as a tap, with no sound, and sigle.closeopen is set last.
    /// </summary>
    public void clouseoption()
    {
        menu.Instance.option3();

        menu.Instance.Exitopen();

        sigle.closeopen = true;
    }

    public AudioClip SsClip;
}
