using UnityEngine;
using IgaworksUnityAOS;
public class IGAWBootstrap : MonoBehaviour {
    private void Awake()
    {
        IgaworksUnityPluginAOS.InitPlugin();
    }

    /// <summary>
    /// Finds the host by name first, so repeated calls across scene loads never add a second
    /// persistent object.
    /// </summary>
    public static void Setup()
    {
        GameObject go = GameObject.Find("IGAWPlugin");

        if(go == null)
        {
            GameObject parentGO = new GameObject("IGAWPlugin");
            parentGO.AddComponent<IGAWBootstrap>();
            DontDestroyOnLoad(parentGO);
        }
    }
    void Start()
    {
        IgaworksUnityPluginAOS.InitPlugin();
         IgaworksUnityPluginAOS.Common.startSession();
           IgaworksUnityPluginAOS.Common.setUserId("user10001");
    }

    /// <summary>
    /// Ends the analytics session when the app goes to background and starts a new one on resume.
    /// </summary>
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
