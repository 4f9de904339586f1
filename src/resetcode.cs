using UnityEngine;
using UnityEngine.SceneManagement;

public class resetcode : MonoBehaviour {
    float mouseuptime;
    static bool firstcheck;
    public float resettime;
    static bool mouseupcheck = false;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Loads scene df once resettime seconds pass without a left-click; any click restarts the
        // count.
        mouseuptime+=Time.deltaTime;
        if (mouseuptime>=resettime)
        {
            SceneManager.LoadScene("df");
        }


        if (Input.GetMouseButtonDown(0)) {
            mouseuptime = 0;
        }
	}
}
