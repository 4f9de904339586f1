/*
 * Plays four clips on one AudioSource back to back in random order. Each track coroutine plays its
 * clip, counts the static wait down by Time.deltaTime each frame, and when it drops below zero
 * picks a random next track and yields on that track's coroutine. The called coroutine loops
 * forever, so each switch leaves the caller suspended beneath it rather than ended.
 */
using UnityEngine;
using System.Collections;

public class bgm : MonoBehaviour
{
    public static float wait;
    public AudioClip bgm1;
    public AudioClip bgm2;
    public AudioClip bgm3;
    public AudioClip bgm4;
    AudioSource bgmsource;
    int list;
    float a, b;

    void Start()
    {

        bgmsource = GetComponent<AudioSource>();

        list = 5;

        StartCoroutine(music());
    }

    void Update()
    {

    }


    IEnumerator music()
    {
        Debug.Log("sound");
        bgmsource.clip = bgm1;
        bgmsource.Play();

        // wait is public static, so any reader sees the seconds left in the current clip; at 60
        // frames per second a 120 s clip takes about 7200 frames to run out.
        wait = bgm1.length;
        // a gates the countdown: it is set to 1 just before a switch and back to 2 when the next
        // track starts.
        a = 2;
        while (true)
        {
            if (a == 2)
            {
                wait = wait - Time.deltaTime;
            }
            if (wait < 0)
            {
                a = 1;
                // The int overload of Random.Range excludes its maximum, so this picks 1, 2 or 3,
                // mapping to the coroutines that play bgm2, bgm3 and bgm4.
                list = Random.Range(1, 4);
                wait = bgm1.length;

                if (list == 1)
                {
                    wait = bgm2.length;
                    yield return StartCoroutine(music1());
                }
                if (list == 2)
                {
                    wait = bgm3.length;
                    yield return StartCoroutine(music2());
                }
                if (list == 3)
                {
                    wait = bgm3.length;
                    yield return StartCoroutine(music3());
                }

                yield return null;
            }


            yield return null;
        }
    }
    /// <summary>
    /// Plays bgm2 with the same countdown and switch loop as music.
    /// </summary>
    IEnumerator music1()
    {
        Debug.Log("sound2");
        a = 2;
        bgmsource.clip = bgm2;
        bgmsource.Play();

        wait = bgm2.length;
        while (true)
        {
            if (a == 2)
            {
                wait = wait - Time.deltaTime;
            }
            if (wait < 0)
            {
                // Range(1, 3) yields 1 or 2, choosing music (bgm1) or music2 (bgm3).
                list = Random.Range(1, 3);
                wait = bgm2.length;
                a = 1;

                if (list == 1)
                {
                    yield return StartCoroutine(music());

                }
                if (list == 2)
                {

                    yield return StartCoroutine(music2());
                }

                if (list == 3)
                {
                    wait = bgm3.length;
                    yield return StartCoroutine(music3());
                }





                yield return null;


            }
            yield return null;
        }
    }

    /// <summary>
    /// Plays bgm3; its random pick of 1 or 2 goes to music (bgm1) or music1 (bgm2).
    /// </summary>
    IEnumerator music2()
    {
        a = 2;
        bgmsource.clip = bgm3;
        bgmsource.Play();
        wait = bgm3.length;
        while (true)
        {
            if (a == 2)
            {
                wait = wait - Time.deltaTime;
            }
            if (wait < 0)
            {
                list = Random.Range(1, 3);
                wait = bgm3.length;
                a = 1;
                if (list == 1)
                {
                    yield return StartCoroutine(music());

                }
                if (list == 2)
                {

                    yield return StartCoroutine(music1());
                }
                if (list == 3)
                {
                    yield return StartCoroutine(music3());
                }



                yield return null;

            }
            yield return null;
        }
    }

    /// <summary>
    /// Plays bgm4 and counts down its full length before switching.
    /// </summary>
    IEnumerator music3()
    {
        a = 2;
        bgmsource.clip = bgm4;
        bgmsource.Play();
        wait = bgm4.length;
        while (true)
        {
            if (a == 2)
            {
                wait = wait - Time.deltaTime;
            }
            if (wait < 0)
            {
                // Picks 1, 2 or 3, so the next clip is bgm1, bgm2 or bgm3.
                list = Random.Range(1, 4);
                wait = bgm3.length;
                a = 1;
                if (list == 1)
                {
                    yield return StartCoroutine(music());

                }
                if (list == 2)
                {

                    yield return StartCoroutine(music1());
                }
                if (list == 3)
                {
                    yield return StartCoroutine(music2());
                }



                yield return null;

            }
            yield return null;
        }
    }
}
