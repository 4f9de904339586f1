/*
 * Shows direction guides for the player. direction1 appears while the mouse button is down during
 * phase 1. direction3 appears at most five times in total, when a wall flag switches to 1 while
 * the button is held above y 8 outside hyper mode. Update also hides the guides in the hyper and
 * phase 2 states.
 */
using System;
using UniRx;
using UniRx.Triggers;
using UnityEngine;

public class playerderection : MonoBehaviour
{
    private void Start()
    {
        this.countwallout = 0;
        this.direction1.SetActive(false);
        this.direction2.SetActive(false);
        this.direction3.SetActive(false);
        this.mouse = 1f;

        // DistinctUntilChanged keyed on mouseban lets a frame through only when the flag's value
        // changes, plus the first frame. For example, mouseban staying at 1 for many frames counts
        // once. Both subscriptions share countwallout, so the five-time limit covers both walls
        // together.
        this.UpdateAsObservable().DistinctUntilChanged((Unit _) => well.mouseban).Where((Unit _) => well.mouseban == 1).Where((Unit _) => this.countwallout < 5).Where((Unit _) => this.mouse == 2f).Where((Unit _) => this.player.transform.position.y > 8f).Where((Unit _) => !controlv3.checkhyper).Subscribe(delegate (Unit _)
        {
            this.direction3.SetActive(true);
            this.countwallout++;
        });


        this.UpdateAsObservable().DistinctUntilChanged((Unit _) => well1.mouseban1).Where((Unit _) => well1.mouseban1 == 1).Where((Unit _) => this.countwallout < 5).Where((Unit _) => !controlv3.checkhyper).Where((Unit _) => this.mouse == 2f).Where((Unit _) => this.player.transform.position.y > 8f).Subscribe(delegate (Unit _)
        {
            this.direction3.SetActive(true);
            this.countwallout++;
        });
    }

    /// <summary>
    /// mouse records whether button 0 is held. It is 2 while held and 1 otherwise, and the stream
    /// filters read it.
    /// </summary>
    private void Update()
    {
        if (!controlv3.hyperend)
        {
            this.direction3.SetActive(false);
        }
        if (controlv3.pangle == 2f)
        {
            this.direction3.SetActive(false);
        }
        if (Input.GetMouseButton(0))
        {
            this.mouse = 2f;
        }
        else
        {
            this.mouse = 1f;
        }
        if (controlv3.during == 1)
        {
            // In phase 1 the guide is hidden while either wall flag is 2. In the same frame, a
            // fresh press shows it again, because that check comes later.
            if (well.mouseban == 2 || well1.mouseban1 == 2)
            {
                this.direction1.SetActive(false);
            }
            if (Input.GetMouseButtonDown(0))
            {
                this.direction3.SetActive(false);
                this.direction1.SetActive(true);
            }
            if (Input.GetMouseButtonUp(0))
            {
                this.direction3.SetActive(false);
                this.direction1.SetActive(false);
            }
        }
        if (controlv3.during == 2)
        {
            this.direction1.SetActive(false);
            this.direction2.SetActive(false);
        }
    }

    public GameObject direction1;

    public GameObject direction2;

    public GameObject direction3;

    public GameObject player;

    private Vector3 playerwallpoint;

    private float mouse;

    /// <summary>
    /// This is set to zero only in Start, so the five-show limit lasts for the life of this
    /// component.
    /// </summary>
    private int countwallout;
}
