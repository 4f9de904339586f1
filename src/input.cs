using UnityEngine;

public class input : MonoBehaviour {
	public menu menuclass;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Clicking this collider opens the options through the menu singleton and sets
	/// soundoption.optionstate to 1.
	/// </summary>
	void OnMouseDown()
    {
		menu.Instance.option2();
		  Debug.Log("ffffffffffffffffffffffffff");
		  soundoption.optionstate = 1;
    
    }
}
