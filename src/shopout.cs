using UnityEngine;

/// <summary>
/// The way out of the shop: the camera comes back, and the flags at 2 make startcharecter show the
/// chosen character, which is saved under "ccc".
/// </summary>
public class shopout : Singleton<shopout> {
	public static int shopgouting;
	public static int shopgouting1;

	void OnMouseDown () {
		shopoutting ();
	}

	public void shopoutting () {
		shop.shopgoing = 1;
		shopgouting = 2;
		shopgouting1 = 2;
		PlayerPrefs.SetFloat ("ccc", path.cchack);
		cameramove.Instance.Shopout ();
	}
}
