using UnityEngine;

/// <summary>
/// The way into the shop: the camera slides down to it. shopgoing2 is 2 while the shop is open.
/// </summary>
public class shop : MonoBehaviour {
	public static int shopgoing;
	public static int shopgoing2;

	void Update () {
		// cameramove sets shopgoing2 back to 1 while the camera is still up, so it is kept at 2 here
		// for as long as the shop is open.
		if (shopgoing == 2) {
			shopgoing2 = 2;
		}
	}

	void OnMouseDown () {
		shopgoing = 2;
		shopgoing2 = 2;
		cameramove.Instance.Shopin ();
	}
}
