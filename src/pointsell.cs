/*
 * On click, calls the menu's option2 and then buys the point product through the purchaser.
 */
using UnityEngine;

public class pointsell : MonoBehaviour {
	public InAppPurchaser appPurchaser;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown () {

		Singleton<menu>.Instance.option2 ();
		appPurchaser.BuyProductID ("startalepointgain");
	}
}
