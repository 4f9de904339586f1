/*
 * A pooled pickup item. After it is enabled, a short delay passes, then its sprite pulses through
 * an endless DOTween yoyo of trailalpha. Its trail is shown and tinted only while item.iphy equals
 * controlv3.hyperitem minus 1. When the player touches it, shared counters and particle settings
 * rise, an "effectitem" is spawned, and the item deactivates. OnDisable then kills the tween and
 * hides the trail. When returnbuttun.fga is 2, the item returns itself to ObjectPoolManager.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class item : MonoBehaviour
{
    private void Start()
    {
        this.trailalpha = 0.5f;
        this.Tcolor = new Vector4(1f, 1f, 1f, 1f);
        this.itemposition = Vector3.zero;
        this.Itemsprite = base.gameObject.GetComponent<SpriteRenderer>();
        this.TR = this.itemtrail.GetComponent<TrailRenderer>();
        this.TR.enabled = false;
        // The trail starts fully transparent so nothing shows before trailactive tints it.
        this.TR.startColor = new Color(1f, 1f, 1f, 0f);
        this.TR.endColor = new Color(1f, 1f, 1f, 0f);
    }

    /// <summary>
    /// Time adds up each frame until it passes 0.1 s. trailactive never finishes, so this hand-off
    /// happens once for each enable, after Start has set Itemsprite and TR.
    /// </summary>
    private IEnumerator trailstart()
    {
        float time = 0f;
        float timeover = 0.1f;
        while (true)
        {
            time += Time.deltaTime;
            if (timeover < time)
            {
                yield return base.StartCoroutine(this.trailactive());
            }
            yield return null;
        }
    }

    private IEnumerator trailactive()
    {
        this.trailM = this.TR.material;
        this.TR.enabled = true;

        // Yoyo tween with infinite loops, so trailalpha swings between its current value and 1
        // every 0.8 s until OnDisable kills it.
        this.alphaTween = DOTween.To(() => this.trailalpha, delegate(float x)
        {
            this.trailalpha = x;
        }, 1f, 0.8f).SetLoops(-1, LoopType.Yoyo);
        while (true)
        {
            // The shared iphy counter is compared with hyperitem minus 1. For example, with
            // hyperitem at 3, only an iphy of exactly 2 tints the trail as well.
            if (item.iphy == controlv3.hyperitem - 1)
            {
                this.Itemsprite.color = new Color(this.trailalpha, this.trailalpha, this.trailalpha, 1f);
                this.TR.startColor = new Color(this.trailalpha, this.trailalpha, this.trailalpha, 1f);
                this.TR.endColor = new Color(this.trailalpha, this.trailalpha, this.trailalpha, 1f);
            }
            else
            {
                this.Itemsprite.color = new Color(this.trailalpha, this.trailalpha, this.trailalpha, 1f);
            }
            // This is checked every frame while the item is active, so a game reset sends every
            // active item back to the pool.
            if (returnbuttun.fga == 2)
            {
                ObjectPoolManager.Instance.Free(base.gameObject);
            }
            yield return null;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("ppppp"))
        {
            // The counts for the hyper mode go up only while controlv3.hyperend is true.
            if (controlv3.hyperend)
            {
                trailtime.trailpower += 0.3f;
                item.iphy += 1f;
            }
            this.itemposition = base.transform.position;
            ObjectPoolManager.Instance.Get("effectitem").transform.position = this.itemposition;
            sigle.selectedpoint++;
            sigle.selecpoint++;
            generater.soundset = 1;
            // Each pickup increases the player particle speed by 0.13, its lifetime by 0.05 and
            // its rate by 2. These values add up over the session.
            paticle.sspidin += 0.13f;
            paticle.lifetimep += 0.05f;
            paticle.mratep += 2f;
            PlayerPrefs.SetInt("selecpoint1", sigle.selectedpoint);
            // Deactivating the item triggers OnDisable, which stops the tween. It also stops the
            // running coroutines.
            base.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        if (this.alphaTween != null)
        {
            this.alphaTween.Kill();
        }
        this.TR = this.itemtrail.GetComponent<TrailRenderer>();
        this.TR.enabled = false;
    }

    /// <summary>
    /// Trail restarts hidden and trailstart starts on every enable, the first one included, since
    /// disabling the object stops its coroutines.
    /// </summary>
    private void OnEnable()
    {
        this.TR = this.itemtrail.GetComponent<TrailRenderer>();
        this.TR.enabled = false;
        base.StartCoroutine(this.trailstart());
    }

    private float trailalpha;

    private Vector3 itemposition;

    public GameObject itempaticle;

    /// <summary>
    /// This static count is shared by all items and rises by one for each pickup made while
    /// hyperend is true.
    /// </summary>
    public static float iphy;

    private SpriteRenderer Itemsprite;

    public GameObject itemtrail;

    private TrailRenderer TR;

    private Material trailM;

    private Tweener alphaTween;

    private Color Tcolor;
}
