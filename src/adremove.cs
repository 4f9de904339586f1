using UnityEngine;

public class adremove : MonoBehaviour {
    public InAppPurchaser InAppclass;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Opening the menu option first and then starting the purchase keeps the two steps in order
    /// for the screen.
    /// </summary>
    private void OnMouseDown()
    {
        Singleton<menu>.Instance.option2();
        InAppclass.BuyProductID("startaleremovead");
    }
}
