/*
 * Keeps one persistent IGAWPlugin object whose component starts the Android plugin, opens a
 * session and reports a per-install user id, then closes or reopens the session as the app quits,
 * pauses or resumes.
 */
using UnityEngine;
using IgaworksUnityAOS;
public class IGAWBootstrap : MonoBehaviour {
    private void Awake()
    {
        IgaworksUnityPluginAOS.InitPlugin();
    }

    public static void Setup()
    {
        GameObject go = GameObject.Find("IGAWPlugin");

        // The lookup is by name, so a second call finds the existing object and adds nothing.
        if(go == null)
        {
            GameObject parentGO = new GameObject("IGAWPlugin");
            parentGO.AddComponent<IGAWBootstrap>();
            // The object is kept across scene loads so that session start and end calls keep
            // pairing up.
            DontDestroyOnLoad(parentGO);
        }
    }
    void Start()
    {
        IgaworksUnityPluginAOS.InitPlugin();
         IgaworksUnityPluginAOS.Common.startSession();
           // Each install reports its own id, made once and kept under "userid".
           if (!PlayerPrefs.HasKey("userid"))
           {
               PlayerPrefs.SetString("userid", System.Guid.NewGuid().ToString("N"));
           }
           IgaworksUnityPluginAOS.Common.setUserId(PlayerPrefs.GetString("userid"));
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            IgaworksUnityPluginAOS.Common.endSession();
        }
        else
        {
            IgaworksUnityPluginAOS.Common.startSession();
        }
    }

    void OnApplicationQuit()
    {
        IgaworksUnityPluginAOS.Common.endSession();
    }
}
