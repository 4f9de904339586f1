/*
 * Highlights one of twelve objects according to where path.put falls between 0.49 and 0.73. The
 * object whose 0.02-wide band holds the value grows toward scale 1.7, and every other object
 * shrinks toward 0.7. Selecff is static and keeps no state; each call issues one
 * iTween.ScaleUpdate per object.
 */
using UnityEngine;
using DG.Tweening;

public class selecteffect : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
   /// <summary>
   /// cube needs at least twelve entries, indexes 0 to 11. iTween.ScaleUpdate steps the scale
   /// toward its target on each call, so the change only shows when Selecff is called repeatedly,
   /// such as once per frame.
   /// </summary>
   public static void Selecff(GameObject []cube)
    {
        // The chosen index is roughly (put - 0.49) / 0.02 rounded down: put 0.60 gives 5.5, so
        // cube[5], in the band 0.59 to 0.61, enlarges and the rest shrink.
        if (path.put < 0.51f && path.put > 0.49f)
        {
            iTween.ScaleUpdate(cube[0], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
                        "time", 1f,
                        "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            // Shrinking uses easeInCubic and growing uses easeOutCubic, so an object leaving the
            // band starts slowly while one entering it starts fast.
            iTween.ScaleUpdate(cube[0], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
              "time", 1f,
              "speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        // The first three bands exclude both ends, so put at exactly 0.51 or 0.53 enlarges
        // nothing.
        if (path.put > 0.51f && path.put < 0.53f)
        {
            iTween.ScaleUpdate(cube[1], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
                      "time", 1f,
                      "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[1], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
          "time", 1f,
          "speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        // cube[2] covers values strictly between 0.53 and 0.55: 0.54 enlarges it, while 0.55
        // already belongs to cube[3].
        if (path.put > 0.53f && path.put < 0.55f)
        {
            iTween.ScaleUpdate(cube[2], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
                   "time", 1f,
                   "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[2], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
       "time", 1f,
       "speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        // From here on each band includes its lower end and its upper bound equals the next band's
        // lower bound, so every value from 0.55 up to 0.73 enlarges exactly one object.
        if (path.put >= 0.55f && path.put < 0.57f)
        {
            iTween.ScaleUpdate(cube[3], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
                "time", 1f,
                "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[3], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
    "time", 1f,
    "speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.57f && path.put < 0.59f)
        {
            iTween.ScaleUpdate(cube[4], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
                   "time", 1f,
                   "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[4], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
  "time", 1f,
  "speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.59f && path.put < 0.61f)
        {
            iTween.ScaleUpdate(cube[5], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
                 "time", 1f,
                 "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[5], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
"time", 1f,
"speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.61f && path.put < 0.63f)
        {
            iTween.ScaleUpdate(cube[6], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
             "time", 1f,
             "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[6], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
"time", 1f,
"speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.63f && path.put < 0.65f)
        {
            iTween.ScaleUpdate(cube[7], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
               "time", 1f,
               "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[7], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
"time", 1f,
"speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.65f && path.put < 0.67f)
        {
            iTween.ScaleUpdate(cube[8], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
               "time", 1f,
               "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[8], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
"time", 1f,
"speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.67f && path.put < 0.69f)
        {
            iTween.ScaleUpdate(cube[9], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
               "time", 1f,
               "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[9], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
"time", 1f,
"speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.69f && path.put < 0.71f)
        {
            iTween.ScaleUpdate(cube[10], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
             "time", 1f,
             "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            iTween.ScaleUpdate(cube[10], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
"time", 1f,
"speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }
        if (path.put >= 0.71f && path.put < 0.73f)
        {
            iTween.ScaleUpdate(cube[11], iTween.Hash("scale", new Vector3(1.7f, 1.7f, 1.7f),
               "time", 1f,
               "speed", 1, "easetype", "easeOutCubic", "LoopType", "noon"));


        }
        else
        {
            // Any put at or above 0.73, or at or below 0.49, leaves all twelve shrinking toward
            // 0.7.
            iTween.ScaleUpdate(cube[11], iTween.Hash("scale", new Vector3(0.7f, 0.7f, 0.7f),
"time", 1f,
"speed", 1, "easetype", "easeInCubic", "LoopType", "noon"));


        }


    }
}
