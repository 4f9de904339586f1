/*
 * For the first three runs, counted in PlayerPrefs, the object tagged ppppp entering this trigger
 * slows time and shows the guide. Leaving the trigger disables this object, and OnDisable restores
 * normal time and hides the guide.
 */
using UnityEngine;
using UniRx;
using UniRx.Toolkit;
using UniRx.Triggers;
public class guidetime : MonoBehaviour {

    public GameObject guide;
    int count;
	void Start () {
        count= PlayerPrefs.GetInt("prasentationcount");
        if(count<3)
        {
        count++;
        PlayerPrefs.SetInt("prasentationcount",count);
        guide.SetActive(false);
		this.OnTriggerEnterAsObservable()
                        .Where(x => x.gameObject.tag == "ppppp")
                        .Subscribe(_ =>
                       {
                            Time.timeScale = 0.3f;
                            // 0.02 × 0.3 = 0.006 keeps the same number of physics steps per second
                            // of slowed game time.
                            Time.fixedDeltaTime = 0.02f * Time.timeScale;
                            guide.SetActive(true);
                        });
        }
	}
	void OnTriggerExit(Collider other)
    {
        this.gameObject.SetActive(false);
    }
    void OnDisable()
    {
        Time.timeScale = 1.0f;
        Time.fixedDeltaTime = 0.02f;
        guide.SetActive(false);
    }
    void OnEnable()
    {
        guide.SetActive(false);
    }
}
