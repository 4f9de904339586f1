using UnityEngine;

/// <summary>
/// The hold gauge. trailpower drains by the reached planet's rate on each frame the tether is held;
/// when it is empty the run ends. While the tether is not held it charges back up to the bar's top.
/// </summary>
public class trailtime : MonoBehaviour {
	public static float trailpower;
	public static float traildistancelose1;

	public void trailtimelimit () {
		if (trailpower <= 0f) {
			return;
		}
		trailpower -= traildistancelose1;
		if (trailpower <= 0f) {
			trailpower = 0f;
			GetComponent<controlv3> ().missiongageout (trailpower);
		}
	}

	public void trailtimecharge () {
		if (trailpower < GetComponent<controlv3> ().sliderclass.healthBarSlider.maxValue) {
			trailpower += traildistancelose1;
		}
	}
}
