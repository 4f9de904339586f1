/*
 * On click, saves three particle settings, switches shared static flags, clears the object pool
 * and returns to a menu, taking the mission-fail route when sigle.mission is set.
 */
using UnityEngine;

public class returnbuttun : MonoBehaviour
{


    public bool misionnext;
    public float timer;

    public nextmission nextmissionclass;
    /// <summary>
    /// These statics are shared by every instance, so any instance's Start resets all four to 1.
    /// </summary>
    public static int fga;
    public static int fgi;
    public static int fgpaticle;
    public static int fgg;




    // Use this for initialization
    void Start()
    {

        fgi = 1;
        fga = 1;
        fgg = 1;
        fgpaticle = 1;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        PlayerPrefs.SetFloat("tailtime", paticle.lifetimep);
        PlayerPrefs.Save();
        PlayerPrefs.SetFloat("tailmit", paticle.mratep);
        PlayerPrefs.Save();
        PlayerPrefs.SetFloat("taillong", paticle.sspidin);
        PlayerPrefs.Save();

        // fga stays at 1; only these three move to 2.
        fgi = 2;
        fgg = 2;
        fgpaticle = 2;
        deadline.fgn = 1;
        Singleton<ObjectPoolManager>.Instance.ListClear();
        cameramove.ccc = 2;
        if (sigle.mission)
        {
            Singleton<menu>.Instance.missionfailreturn();
        }
        else {
            Singleton<menu>.Instance.remenu();
            menu.restartchack = true;
        }
       
        Singleton<FauxGravityBody>.Instance.Planeteffectout();
         if (misionnext)
        {
            nextmissionclass.nextgo();
        }

    }
}
