using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class bar : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
    }
   /// <summary>
   /// Touching a bar turns on planet gravity for the player and sets swipe.byper1.
   /// </summary>
   void OnCollisionEnter(Collision other)
      {
          if (other.gameObject.tag == "ppppp")
          {
               swipe.byper1 = 1;
               FauxGravityBody.gra = true;
          }
      }
}
