/*
 * Activates the character chosen in saved preferences, points controlv3.hyperp at that character's
 * "hyperm" child, and keeps a trail colour in step with the static characternumber. A polling
 * coroutine swaps the active character whenever Update, on a key press during the shop, sets
 * shopout.shopgouting1 to 2. Update also toggles three effect objects from sigle.mainstart and
 * opens the pause menu on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class startcharecter : MonoBehaviour {

	public static Color trailercolor;
	public GameObject[] chrecter;
	public static float characternumber;
	public GameObject[] gbeffect;


	/// <summary>
	/// Both are set to 1 in Start and to 2 when Escape opens the pause menu.
	/// </summary>
	public static int timezero;
	public static int timezerocall;
	int characterindex;
	GameObject allcharecter;
	public static Color Tcolor;
	// Use this for initialization
	void Start () {
		timezero = 1;
		timezerocall = 1;
		// GetFloat gives 0 when the key is missing. The cast truncates, so 3.0 becomes index 3,
		// and the index must lie inside chrecter.
		characternumber = PlayerPrefs.GetFloat("ccc");
		characterindex = (int)characternumber;
		chrecter[characterindex].SetActive(true);
		// Transform.Find returns null when no direct child has this name.
		controlv3.hyperp=chrecter[characterindex].transform. Find ("hyperm");
		if(characternumber == 1) {Tcolor= new Color(0.9451f, 0.3529f, 0.1412f, 1f);}
		if(characternumber == 2) {Tcolor= new Color(0.03137f, 0.94902f, 0.9451f, 1f);}
		if(characternumber == 3) {Tcolor= new Color(0.9253f, 0.0941f, 0.4235f, 1f);}
		if(characternumber == 4) {Tcolor= new Color(23f/255f, 196f/255f, 133f/255f, 1f);}
		if(characternumber == 5) {Tcolor= new Color(236f/255f, 81f/255f, 0f/255f, 1f);}
		if(characternumber == 6) {Tcolor= new Color(96f/255f, 68f/255f, 245f/255f, 1f);}
		if(characternumber == 7) {Tcolor= new Color(211f/255f, 36f/255f, 15f/255f, 1f);}
		if(characternumber == 8) {Tcolor= new Color(251f/255f, 212f/255f, 59f/255f, 1f);}
		if(characternumber == 9) {Tcolor= new Color(233f/255f, 36f/255f, 238f/255f, 1f);}
		if(characternumber == 10) {Tcolor= new Color(235f/255f, 328f/255f, 0f/255f, 1f);}
		if(characternumber == 11) {Tcolor= new Color(236f/255f, 24f/255f, 108f/255f, 1f);}
		if(characternumber == 12) {Tcolor= new Color(0f/255f, 89f/255f, 255f/255f, 1f);}
		if(characternumber == 13) {Tcolor= new Color(255f/255f, 0f/255f, 86f/255f, 1f);}
		if(characternumber == 14) {Tcolor= new Color(239f/255f, 0f/255f, 208f/255f, 1f);}
		// Resets the game to normal speed whatever time scale was in effect before this scene
		// started.
		Time.timeScale=1;
		StartCoroutine (chselect ());
	}
	IEnumerator chselect()
	{
		// A single wait object is reused for every 0.1 second poll.
		WaitForSeconds shotwait = new WaitForSeconds(0.1f);
		while(true){
			// Setting the flag back to 1 before the swap makes each request run once.
			if (shopout.shopgouting1 == 2) {
				shopout.shopgouting1 =1;
				yield return StartCoroutine(chselect1());}
			yield return shotwait;
		}
	}
	IEnumerator chselect1()
	{
		// The object found must be active and tagged "playerresuce". If none is, SetActive on null
		// throws.
		allcharecter = GameObject.FindWithTag("playerresuce");
		allcharecter.SetActive(false);
		yield return StartCoroutine(chselect2());
	}
	IEnumerator chselect2()
	{
		// This is the same value Update copies every frame while the shop is open.
		characternumber = path.cchack;
		characterindex = (int)characternumber;
		chrecter[characterindex].SetActive(true);
		controlv3.hyperp=chrecter[characterindex].transform. Find ("hyperm");
		// Ends here, so chselect1 ends too and the waiting chselect goes on polling.
		yield break;
	}
	// Update is called once per frame
	void Update () {
		// The colour is recomputed every frame. Values outside 0 to 14 keep the previous colour.
		// For example, 4 gives about (0.090, 0.769, 0.522).
		if(characternumber == 0) {trailercolor= new Color(1f, 1f, 1f, 1f);}
		if(characternumber == 1) {trailercolor= new Color(0.9451f, 0.3529f, 0.1412f, 1f);}
		if(characternumber == 2) {trailercolor= new Color(0.03137f, 0.94902f, 0.9451f, 1f);}
		if(characternumber == 3) {trailercolor= new Color(0.9253f, 0.0941f, 0.4235f, 1f);}
		if(characternumber == 4) {trailercolor= new Color(23f/255f, 196f/255f, 133f/255f, 1f);}
		if(characternumber == 5) {trailercolor= new Color(236f/255f, 81f/255f, 0f/255f, 1f);}
		if(characternumber == 6) {trailercolor= new Color(96f/255f, 68f/255f, 245f/255f, 1f);}
		if(characternumber == 7) {trailercolor= new Color(211f/255f, 36f/255f, 15f/255f, 1f);}
		if(characternumber == 8) {trailercolor= new Color(251f/255f, 212f/255f, 59f/255f, 1f);}
		if(characternumber == 9) {trailercolor= new Color(233f/255f, 36f/255f, 238f/255f, 1f);}
		if(characternumber == 10) {trailercolor= new Color(235f/255f, 328f/255f, 0f/255f, 1f);}
		if(characternumber == 11) {trailercolor= new Color(236f/255f, 24f/255f, 108f/255f, 1f);}
		if(characternumber == 12) {trailercolor= new Color(0f/255f, 89f/255f, 255f/255f, 1f);}
		if(characternumber == 13) {trailercolor= new Color(255f/255f, 0f/255f, 86f/255f, 1f);}
		if(characternumber == 14) {trailercolor= new Color(239f/255f, 0f/255f, 208f/255f, 1f);}
		// Only values 1 and 3 change the effects, and gbeffect needs at least three entries.
		if(sigle.mainstart == 1){
			gbeffect[0].SetActive(false);
			gbeffect[1].SetActive(false);
			gbeffect[2].SetActive(false);
		}
		if(sigle.mainstart == 3){
			gbeffect[0].SetActive(true);
			gbeffect[1].SetActive(true);
			gbeffect[2].SetActive(true);
		}
		// GetKey stays true for as long as the key is held, so stopmenu can run on several frames.
		if(deadline.fgn == 1 && sigle.mainpause == 2 && Input.GetKey(KeyCode.Escape)){
			Singleton<menu>.Instance.stopmenu();
			timezerocall = 2;
			timezero = 2;
		}
		// Any of the three keys raises both flags, but only Escape also calls shopoutting.
		if(shop.shopgoing2 == 2){
			if(Input.GetKey(KeyCode.Escape)){
				Singleton<shopout>.Instance.shopoutting();
				Debug.Log ("shop");
				shopout.shopgouting = 2;
				shopout.shopgouting1 = 2;
			}
			if(Input.GetKey(KeyCode.Home)){
				Debug.Log ("shop");
				shopout.shopgouting = 2;
				shopout.shopgouting1 = 2;
			}
			if(Input.GetKey(KeyCode.Menu)){
				Debug.Log ("shop");
				shopout.shopgouting = 2;
				shopout.shopgouting1 = 2;
			}
			// While the shop is open, the trail colour follows path.cchack.
			characternumber = path.cchack;
		}
	}
}
