using UnityEngine;

/// <summary>
/// The shop's character row. While the shop is open and the row is held, put follows the pointer
/// across the row's bands (0.49 to 0.73), selecteffect enlarges the cube there, and that character
/// becomes cchack if it is unlocked.
/// </summary>
public class path : MonoBehaviour {
	public static float put = 0.5f;
	public static float cchack;
	public GameObject[] cubes;

	void Update () {
		if (shop.shopgoing2 != 2) {
			return;
		}
		if (Input.GetMouseButton (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Mathf.Abs (ray.origin.y - transform.position.y) < 0.5f) {
				put = Mathf.Clamp (0.49f + 0.24f * Input.mousePosition.x / Screen.width, 0.491f, 0.729f);
				int number = (int)((put - 0.49f) / 0.02f);
				if (unlocked (number)) {
					cchack = number;
				}
			}
		}
		selecteffect.Selecff (cubes);
	}

	static bool unlocked (int number) {
		int[] open = { 1, lockedch.selecch2, lockedch.selecch3, lockedch.selecch4, lockedch.selecch5,
			lockedch.selecch6, lockedch.selecch7, lockedch.selecch8, lockedch.selecch9, lockedch.selecch10,
			lockedch.selecch11, lockedch.selecch12 };
		return open [number] == 1;
	}
}
