using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gauge's bar; it shows trailtime.trailpower.
/// </summary>
public class slider : MonoBehaviour {
	public Slider healthBarSlider;

	void Update () {
		healthBarSlider.value = trailtime.trailpower;
	}
}
