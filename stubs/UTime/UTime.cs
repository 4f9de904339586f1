// Stand-in for the UTime network-time plugin: no network; answers on the next frame (after every Start) with this machine's clock.
using System;
using UnityEngine;

namespace Assets.UTime
{
    public static class UTime
    {
        public static void GetUtcTimeAsync(Action<bool, string, DateTime> callback)
        {
            FrameDriver.AddTicker(() =>
            {
                DateTime now = DateTime.UtcNow;
                Debug.Log("UTime: GetUtcTimeAsync -> " + now.ToString("o"));
                callback(true, null, now);
                return false;
            });
        }

        public static void HasConnection(Action<bool> callback)
        {
            Debug.Log("UTime: HasConnection -> True");
            callback(true);
        }
    }
}
