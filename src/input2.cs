using UnityEngine;

public class input2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Does the same as input.OnMouseDown, without the log line.
	/// </summary>
	void OnMouseDown()
    {
		menu.Instance.option2();
		 
		soundoption.optionstate=1;
    
    }
}
