/*
 * Shows the score canvas. It stays hidden until sigle.mainstart reaches 2, and then animates
 * whenever sigle.gamepoint changes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class scoreUI : MonoBehaviour
{
    private void Start()
    {
        this.scoreani = this.scoret.GetComponent<Animator>();
        this.oldScore = 0;
        this.score = 0;
        this.Canvas.GetComponent<Canvas>().enabled = false;
        this.Scoreui = this.Canvas.GetComponent<Canvas>();
        this.Scoretext = this.scoretext.GetComponent<Text>();
        this.scoretextorgine = this.Scoretextorgine.GetComponent<Text>();
        this.scoreani.SetBool("scoreup", false);
        // Started last: its first check runs at once and, with mainstart at 2, uses the fields above.
        base.StartCoroutine(this.ableui1());
    }

    /// <summary>
    /// This polls every 0.1 s. Once mainstart is 2 it hands over to ableui, which never returns, so
    /// polling stops for good.
    /// </summary>
    private IEnumerator ableui1()
    {
        for (; ; )
        {
            if (sigle.mainstart == 2)
            {
                yield return base.StartCoroutine(this.ableui());
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Every 0.1 s this compares gamepoint with the last value shown, so changes are picked up
    /// within 0.1 s. Several changes within that time trigger a single animation.
    /// </summary>
    private IEnumerator ableui()
    {
        WaitForSeconds shotwait = new WaitForSeconds(0.1f);
        this.Scoreui.enabled = true;
        while (true)
        {
            this.score = sigle.gamepoint;
            if (this.score != this.oldScore)
            {
                this.upscre();
                this.oldScore = this.score;
            }
            // While deadline.fgn is 2 the canvas is hidden, and each tick hides it again. It is
            // shown again when fgn is 1 and controlv3.sto is 1.
            if (deadline.fgn == 1 && controlv3.sto == 1f)
            {
                this.Scoreui.enabled = true;
            }
            if (deadline.fgn == 2)
            {
                this.Scoreui.enabled = false;
            }
            yield return shotwait;
        }
    }

    /// <summary>
    /// In phase 2 the hyper score animation plays without a sound. Otherwise the score sound plays
    /// with the normal trigger. Both texts are set to gamepoint.
    /// </summary>
    private void upscre()
    {
        if (controlv3.during == 2)
        {
            this.scoreani.SetTrigger("hyperscoreup");
        }
        else
        {
            sound.Instance.scoresound();
            this.scoreani.SetTrigger("scoreuptrigger");
        }
        this.Scoretext.text = sigle.gamepoint.ToString();
        this.scoretextorgine.text = sigle.gamepoint.ToString();
        this.oldScore = this.score;
    }

    private float oldcomdo;

    private float newcomdo;

    public GameObject Canvas;

    public GameObject scoretext;

    public GameObject Scoretextorgine;

    private Canvas Scoreui;

    private Text Scoretext;

    private Text scoretextorgine;

    public int score;

    public int oldScore;

    private string y;

    public GameObject scoret;

    private Animator scoreani;
}
