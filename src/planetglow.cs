/*
 * Switches a planet's sprite between its unglow, glow and after-score states. While glowing, it
 * passes its gravitypower to trailtime. scoreup gives a combo, a point and a tweened trail-power
 * boost only once per activation, because OnDisable resets the sprite, the color and that guard.
 */
using UnityEngine;
using DG.Tweening;

public class planetglow : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    public Sprite unglow;

    public Sprite afterscore;

    private bool scorecheck;

    public float gravitypower;
    public float surfacedistance;

    public Sprite glow;

    // Use this for initialization
    void Start()
    {
        scorecheck = false;
        spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = unglow;
        if (gravitypower == 0)
        {
            // A gravitypower left at 0 defaults to 0.0018.
            gravitypower = 0.0018f;
        }
    }


    public float distdane()
    {


        if (surfacedistance == 0)

        {

            return surfacedistance = 0;
        }
        return surfacedistance;
    }
    //效果設定



    public void changep()
    {

        spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = glow;

        // Copies this planet's pull into trailtime's shared static.
        trailtime.traildistancelose1 = gravitypower;

    }
    public void changepp()
    {

        spriteRenderer = GetComponent<SpriteRenderer>();
        // Without an afterscore sprite, the planet falls back to unglow.
        if (afterscore != null)
        {
            spriteRenderer.sprite = afterscore;
        }
        else
        {
            spriteRenderer.sprite = unglow;
        }
    }


    public void scoreup()

    {
        if (scorecheck)
        {
            return;
        }

        // Over 0.5 s, trailpower rises by 0.15 plus gsped × 0.0001; with gsped 1000, that is
        // +0.25.
        DOTween.To(() => trailtime.trailpower, x => trailtime.trailpower = x, trailtime.trailpower + (0.15f + generater.gsped * 0.0001f), 0.5f);
        sigle.combo++;
        sigle.gamepoint++;
        scorecheck = true;
    }
    void OnDisable()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = unglow;
        spriteRenderer.color = Color.white;
        scorecheck = false;
    }
}
