/*
 * Drives stage generation from the height reached by the object tagged ppppp. A coroutine started
 * in Start polls every frame. Each time that object's y reaches the static High, it counts an
 * item, may pick layout indices i, i1 and i2 from the band that High lies in, raises gsped, and
 * then moves High up by a step that shrinks as sigle.gamepoint grows. The same loop plays a
 * one-shot sound requested through soundset and resets the statics while deadline.fgn is 2. Two
 * more coroutines poll every half second for score achievements and end once each one is stored as
 * 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
using UniRx.Toolkit;
using System;

public class generater : MonoBehaviour {
    
    public GameObject cameraposition;
    
    /// <summary>
    /// Layout index used in mission mode in place of the random bands.
    /// </summary>
    public static int missionnumber;
    public AudioClip itamClip;
    private int wow7;
    public float block;
    private AudioSource clipe;
    private GameObject pplayer;
    /// <summary>
    /// Height the tagged object must reach for the next crossing. It starts at 8 and only grows,
    /// apart from the reset to 8 while deadline.fgn is 2.
    /// </summary>
    public static float High;
   private int st;

    /// <summary>
    /// Last index drawn in the second step of a pick. It is shared by i, i1 and i2, so the next
    /// draw differs from it even when a different index is being filled. It starts at -1, which no
    /// range produces, so the first draw is never rejected.
    /// </summary>
    private int sstage=-1;
   /// <summary>
   /// Layout indices published as statics; after any pick from band 20 upward, exactly one of i, i1
   /// and i2 is non-zero.
   /// </summary>
   public static int i;
   public static int i1, i2;
   private WaitForSeconds longWait = new WaitForSeconds (0.5f);
    
    public bool controlchange;
    public int stage;
    /// <summary>
    /// Last stage kind st that was drawn, so two crossings in a row from band 35 upward never
    /// repeat the same kind.
    /// </summary>
    private int bstage;
    private float mousehypercheck;
    /// <summary>
    /// Speed step raised by 1 on crossings from band 15 upward and in mission mode below 100;
    /// spin.spins turns at 60 + gsped degrees per second.
    /// </summary>
    public static float gsped;
    /// <summary>
    /// Set to 2 at Start and again on each crossing while controlchange is on.
    /// </summary>
    public static float bgsu;
    void Start () 
    {
        // The achievement flags are read once here; the coroutines and the 70-point check compare
        // them with 100 or 0.
        wow7= PlayerPrefs.GetInt("achive7wow");
        pplayer = GameObject.FindWithTag("ppppp");
        gsped = 1;
        mousehypercheck = 0;
        bgsu = 2;
        i = 0;
        i1 = 0;
        i2 = 0;
        block = 10;
        High = 8;
        StartCoroutine(ad());
        soundset = 0;
        wow = PlayerPrefs.GetInt("achive1wow");
        wow5 = PlayerPrefs.GetInt("achive5wow");
        // A stored 100 marks an achievement as already unlocked, so its polling coroutine is not
        // started.
        if(wow!=100){StartCoroutine(achive1());}
        if(wow5!=100){StartCoroutine(achive2());}
        clipe = GetComponent<AudioSource>();
    }
    /// <summary>
    /// Polls every half second until gamepoint is at least 15 and gamepoint divided by
    /// controlv3.mousecont reaches 4, then stores 100, reports the unlock and ends. Example: 20
    /// points with mousecont 4 gives 20 × 0.25 = 5, which unlocks; with mousecont 6 it gives about
    /// 3.33, which does not.
    /// </summary>
    IEnumerator achive1()
    {   WaitForSeconds longWait = new WaitForSeconds (0.5f);
        while(true)
        {
            if(sigle.gamepoint>=15)
            {
            if((sigle.gamepoint*(1.0f/controlv3.mousecont))>=4.0f)
            {
                wow=100;
                PlayerPrefs.SetInt("achive1wow",wow);
                GPGDemo.Instance.Unlockachive1();
                break;
            }
            }
            yield return longWait;
        }
    }
    /// <summary>
    /// Polls the same way as achive1, with the single condition gamepoint ≥ 40, and reuses the
    /// cached half-second wait field.
    /// </summary>
    IEnumerator achive2()
    {
        while(true)
        {
           if(sigle.gamepoint>=40)
           {
               wow5=100;
               PlayerPrefs.SetInt("achive5wow",wow5);
               GPGDemo.Instance.Unlockachive5();
               break;
           }
       yield return longWait;
        }
    }
    void Update ()
    {
        
    }
    public static int soundset;
    public static int wow5;
    public static int wow;

    
    /// <summary>
    /// Per-frame loop with no exit of its own; it keeps running until the component's object is
    /// disabled or destroyed.
    /// </summary>
    IEnumerator ad()
    {

        while(true)
        {
            // soundset works as a one-shot request. It is cleared even when effectsound.soundban
            // is not 1, so a request made with the sound off is dropped rather than delayed.
            if(soundset==1)
            {
                if(effectsound.soundban==1)
                {
                        clipe.clip = itamClip;
                        clipe.Play();
                }
                soundset = 0;
            }

        // Checked on every pass, so while fgn stays 2 these statics are held at their start
        // values; bstage, sstage and bgsu are not reset.
        if (deadline.fgn == 2)
        {
          High = 8;
          gsped = 1;i = 0;i1 = 0;i2 = 0;
        }
       
       // Outside hyper mode, each pass yields once inside this block and once more at the end of
       // the loop, so the height test runs at most every second frame. In hyper mode each pass
       // takes one frame, and only the sound and reset checks run.
       if(!controlv3.checkhyper)
       { 
            // In mission mode High waits for the first point (see below), so until then a
            // crossing whose mission layout is already chosen is not counted again.
            if(pplayer.transform.position.y>= High && !(sigle.mission && sigle.gamepoint<1 && i==missionnumber))
            {
                // Counted on every crossing, whether or not controlchange lets a layout be picked.
                sigle.gameitemmake += 1;
               // Without controlchange, a crossing still counts an item and raises High, but i,
               // i1, i2, gsped and bgsu keep their values.
               if(controlchange)
               {
                    bgsu = 2;
                   if(sigle.mission==true)
                   {
                        // In mission mode the index is always missionnumber. With High stepping
                        // through 8, 38, 68 and 98, each of these crossings adds to gsped, while
                        // the next one at 128 falls outside the band and no longer does.
                        if(High>=8 && High<100)
                        {
                            gsped += 1;
                            i = missionnumber;
                        }
                        
                   }
                   else
                   {
                        // The bands are separate ifs over half-open ranges [low, high) that do not
                        // overlap, so exactly one runs for any High of 8 or more.
                        if(High>=8 && High<10)
                        {
                        i = 12;
                        }
                        if(High>=10 && High<15)
                        {
                        i = 13;
                        }
                        if(High>=15 && High<20)
                        {
                        gsped += 1;
                        i = 14;
                        }
                        // From 20 up, all three indices are zeroed before a new one is chosen, so
                        // a value from an earlier crossing never lingers.
                        if(High>=20 && High<35)
                        {
                            gsped += 1;
                            i = 0;
                            i1 = 0;
                            i2 = 0;
                            // Random.Range with integer bounds excludes the upper one, so this
                            // gives 1, 2 or 3.
                            i = UnityEngine.Random.Range(1,4);
                            st = 0;
                        }
                        // From 35 up, the drawn kind itself becomes i, and bstage stops two
                        // crossings in a row from giving the same i.
                        if(High>=35 && High<60)
                        {
                            gsped += 1;
                            i = 0;
                            i1 = 0;
                            i2 = 0;
                           // Redraws until the stage kind differs from the previous one. Every
                           // range used here has at least two values, so a differing value always
                           // exists and the loop ends.
                           while(true)
                             {
                                st = UnityEngine.Random.Range(1,4);
                                if(bstage!=st)
                                {
                                    bstage=st;
                                    break;
                                }
                             }
                            i=st;
                        }
                        if(High>=60 && High<90)
                        {
                            gsped += 1;
                             i = 0;i1 = 0;i2 = 0;
                             while(true)
                             {
                                st = UnityEngine.Random.Range(1,4);
                                if(bstage!=st)
                                {
                                    bstage=st;
                                    break;
                                }
                             }
                            // Two-step pick: st chooses which index to fill, and the inner loop
                            // draws its value while rejecting a repeat of sstage. Example: if
                            // sstage is 8 and st is 1, the draw from {8, 9} must give 9.
                            if(st==1)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(8,10);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                            // Because sstage is shared, an i2 draw also avoids the value last
                            // drawn for i; with sstage 3, this gives 1, 2 or 4.
                            if(st==2)
                            {
                             while(true)
                             {
                                i2 = UnityEngine.Random.Range(1,5);
                                if(sstage!=i2)
                                {
                                    sstage=i2;
                                    break;
                                }
                             }
                            }
                            if(st==3)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(1,4);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                          
                        }
                        // Adds a fourth stage kind that draws i2 the same way as kind 2, so i2 is
                        // filled for half of the kinds.
                        if(High>=90 && High<140)
                        {
                            gsped += 1;
                            i = 0;i1 = 0;i2 = 0;

                             while(true)
                             {
                                st = UnityEngine.Random.Range(1,5);
                                if(bstage!=st)
                                {
                                    bstage=st;
                                    break;
                                }
                             }
                            if(st==1)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(8,10);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                            if(st==2)
                            {
                             while(true)
                             {
                                i2 = UnityEngine.Random.Range(1,5);
                                if(sstage!=i2)
                                {
                                    sstage=i2;
                                    break;
                                }
                             }
                            }
                            if(st==3)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(1,4);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }

                            if(st==4)
                            {
                             while(true)
                             {
                                i2 = UnityEngine.Random.Range(1,5);
                                if(sstage!=i2)
                                {
                                    sstage=i2;
                                    break;
                                }
                             }
                            }
                        
                        }
                        // Adds kind 5, which draws i1 from 1 to 6.
                        if(High>=140 && High<180)
                        {
                            gsped += 1;
                            i = 0;i1 = 0;i2 = 0;
                            while(true)
                             {
                                st = UnityEngine.Random.Range(1,6);
                                if(bstage!=st)
                                {
                                    bstage=st;
                                    break;
                                }
                             }
                            if(st==1)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(8,10);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                            if(st==2)
                            {
                             while(true)
                             {
                                i2 = UnityEngine.Random.Range(1,5);
                                if(sstage!=i2)
                                {
                                    sstage=i2;
                                    break;
                                }
                             }
                            }
                            if(st==3)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(1,4);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                            if(st==4)
                            {
                             while(true)
                             {
                                i2 = UnityEngine.Random.Range(1,5);
                                if(sstage!=i2)
                                {
                                    sstage=i2;
                                    break;
                                }
                             }
                            }
                            if(st==5)
                            {
                             while(true)
                             {
                                i1 = UnityEngine.Random.Range(1,7);
                                if(sstage!=i1)
                                {
                                    sstage=i1;
                                    break;
                                }
                             }
                            }
                        }
                        // Here kind 3 draws i from {8, 9} like kind 1, and kinds 4 and 5 both draw
                        // i1, which shifts the mix toward i1 and toward the 8 to 9 values of i.
                        if(High>=180 && High<220)
                            {
                            gsped += 1;
                              i = 0;i1 = 0;i2 = 0;
                              while(true)
                             {
                                st = UnityEngine.Random.Range(1,6);
                                if(bstage!=st)
                                {
                                    bstage=st;
                                    break;
                                }
                             }
                            if(st==1)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(8,10);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                            if(st==2)
                            {
                             while(true)
                             {
                                i2 = UnityEngine.Random.Range(1,5);
                                if(sstage!=i2)
                                {
                                    sstage=i2;
                                    break;
                                }
                             }
                            }
                            if(st==3)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(8,10);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                            if(st==4)
                            {
                             while(true)
                             {
                                i1 = UnityEngine.Random.Range(1,7);
                                if(sstage!=i1)
                                {
                                    sstage=i1;
                                    break;
                                }
                             }
                            }
                            if(st==5)
                            {
                             while(true)
                             {
                                i1 = UnityEngine.Random.Range(1,7);
                                if(sstage!=i1)
                                {
                                    sstage=i1;
                                    break;
                                }
                             }
                            }
                        
                        }
                        // From 220 up, kinds 3, 4 and 5 all draw i1, so i1 is filled for three of
                        // the five kinds and i from 1 to 3 is no longer drawn.
                        if(High>=220)
                        {
                            gsped += 1;
                            i = 0;i1 = 0;i2 = 0;
                            while(true)
                             {
                                st = UnityEngine.Random.Range(1,6);
                                if(bstage!=st)
                                {
                                    bstage=st;
                                    break;
                                }
                             }
                            if(st==1)
                            {
                             while(true)
                             {
                                i = UnityEngine.Random.Range(8,10);
                                if(sstage!=i)
                                {
                                    sstage=i;
                                    break;
                                }
                             }
                            }
                            if(st==2)
                            {
                             while(true)
                             {
                                i2 = UnityEngine.Random.Range(1,5);
                                if(sstage!=i2)
                                {
                                    sstage=i2;
                                    break;
                                }
                             }
                            }
                            if(st==3)
                            {
                             while(true)
                             {
                                i1 = UnityEngine.Random.Range(1,7);
                                if(sstage!=i1)
                                {
                                    sstage=i1;
                                    break;
                                }
                             }
                            }
                            if(st==4)
                            {
                             while(true)
                             {
                                i1 = UnityEngine.Random.Range(1,7);
                                if(sstage!=i1)
                                {
                                    sstage=i1;
                                    break;
                                }
                             }
                            }
                            if(st==5)
                            {
                             while(true)
                             {
                                i1 = UnityEngine.Random.Range(1,7);
                                if(sstage!=i1)
                                {
                                    sstage=i1;
                                    break;
                                }
                             }
                            }
                            
                        }
                   }
               }
                
               if(!controlv3.checkhyper)
               {
                    // Mission steps are a flat 30 per crossing once at least one point is scored.
                    if(sigle.mission)
                    {
                        if(sigle.gamepoint>=1)
                        {
                        High += 30;
                        
                        }
                        
                    }
                    else
                    {
                        // Both branches add 4 while gamepoint is at most 4. Example: a crossing at
                        // High 12 with 3 points moves the next crossing to 16.
                        if(sigle.tutolimit<1)
                        {
                            if(sigle.gamepoint<=4)
                            {
                            High += 4;
                            }
                        }else{
                        if(sigle.gamepoint<=4)
                            {
                            High += 4;
                            }
                        }
                        // The step shrinks in score bands: 3.8 above 4 points up to 50, 3.5 up to
                        // 120, 3.4 up to 150, then random amounts.
                        if(sigle.gamepoint>4 && sigle.gamepoint<=12)
                        {
                        High += 3.8f;
                        }
                        else if(sigle.gamepoint>12 && sigle.gamepoint<=50)
                        {
                        High += 3.8f;
                        }
                        else if(sigle.gamepoint>50 && sigle.gamepoint<=90)
                        {
                        High += 3.5f;
                        // Achievement 7 fires once, on a crossing with more than 70 and at most 90
                        // points, and only if the value read at Start was 0.
                        if(sigle.gamepoint>70)   {         
                            if(wow7==0)      {
                                wow7=100;
                                   PlayerPrefs.SetInt("achive7wow",wow7);
                                    GPGDemo.Instance.Unlockachive7(wow7);

                            }
                        }
                        }
                        else if(sigle.gamepoint>90 && sigle.gamepoint<=120)
                        {
                        High += 3.5f;
                        }
                        else if(sigle.gamepoint>120 && sigle.gamepoint<=150)
                        {
                        High += 3.4f;
                        }
                        else if(sigle.gamepoint>150 && sigle.gamepoint<=180)
                        {
                        // Float Random.Range includes both ends, so the step is anywhere from 2.8
                        // to 4.
                        High += UnityEngine.Random.Range(2.8f,4);
                        }
                        else if(sigle.gamepoint>90 )
                        {
                        // Scores from above 90 up to 180 are caught by the branches above, so this
                        // step applies only to scores over 180.
                        High += UnityEngine.Random.Range(1.5f,3);
                        }
                    }
               }
                yield return null;
            } 
            else
            {
                yield return null;
            }
       }
           yield return null;

        }
        
    }
    
    
}
