/*
 * A line segment that reacts once when the player tagged "ppppp" passes through its trigger. On
 * that pass it widens with an elastic tween and takes the player's trail color. It also tweens
 * trailtime.trailpower upward, switches to the "passed" material and disables its collider.
 * OnEnable undoes these changes so pooled copies can be used again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class linecol : MonoBehaviour
{
    private void Start()
    {
        this.m_Collider = this.gameObject.GetComponent<Collider>();
        this.endlineW = 1f;
        this.passcheck = false;
        this.lineb.material = this.linesfirst;
        this.lineb.endWidth = 0.02f;
        this.lineb.startWidth = 0.02f;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("ppppp"))
        {
            this.linewith();
            this.lineb.startColor = startcharecter.trailercolor;
            this.lineb.endColor = startcharecter.trailercolor;
            // The target is computed at the moment of contact as the current power plus 0.4 plus
            // gsped times 0.0001. For example, 2.0 with gsped 1000 tweens to 2.5 over 0.5 s.
            DOTween.To(() => trailtime.trailpower, delegate(float x)
            {
                trailtime.trailpower = x;
            }, trailtime.trailpower + (0.4f + generater.gsped * 0.0001f), 0.5f);
            // Disabling the collider stops a second pass from adding power again.
            this.m_Collider.enabled = false;
            this.lineb.material = this.linepast;
        }
    }

    private void linewith()
    {
        DOTween.To(() => this.lineb.startWidth, delegate(float x)
        {
            this.lineb.startWidth = x;
        }, 0.03f, 1f).SetEase(Ease.OutElastic, 60f);

        DOTween.To(() => this.lineb.endWidth, delegate(float x)
        {
            this.lineb.endWidth = x;
        }, 0.03f, 1f).SetEase(Ease.OutElastic, 60f);
    }

    private void OnEnable()
    {
        // On the first enable m_Collider is still null because OnEnable runs before Start, and
        // Start performs this same reset.
        if (this.m_Collider != null)
        {
            this.lineb.material = this.linesfirst;
            this.lineb.endWidth = 0.02f;
            this.lineb.startWidth = 0.02f;
            this.lineb.startColor = Color.white;
            this.lineb.endColor = Color.white;
            this.m_Collider.enabled = true;
        }
    }

    private Vector3 firstpoint;

    public LineRenderer lineb;

    public Material linesfirst;

    public Material linepast;

    private bool passcheck;

    private Collider m_Collider;

    private float endlineW;
}
