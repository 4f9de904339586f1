// Stand-in for the IGAWorks Android analytics plugin: no service; sessions and user id are kept and logged.
using UnityEngine;

namespace IgaworksUnityAOS
{
    public static class IgaworksUnityPluginAOS
    {
        public static bool initialized { get; private set; }

        public static void InitPlugin()
        {
            initialized = true;
            Debug.Log("Igaworks: InitPlugin");
        }

        public static class Common
        {
            public static bool sessionOpen { get; private set; }
            public static int sessionsStarted { get; private set; }
            public static string userId { get; private set; }

            public static void startSession()
            {
                if (sessionOpen) Debug.Log("Igaworks: startSession (a session was already open)");
                else Debug.Log("Igaworks: startSession");
                sessionOpen = true;
                sessionsStarted++;
            }

            public static void endSession()
            {
                Debug.Log(sessionOpen ? "Igaworks: endSession" : "Igaworks: endSession (no session open)");
                sessionOpen = false;
            }

            public static void setUserId(string id)
            {
                userId = id;
                Debug.Log("Igaworks: setUserId " + id);
            }
        }
    }
}
