// Stand-in for Simple Android Notifications' NotificationExample: nothing is posted; each reminder's due local time is kept and logged.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationExample : MonoBehaviour
    {
        /// <summary>Local time each custom reminder is due; null while not scheduled.</summary>
        public DateTime? custom0Due, custom1Due, custom2Due;

        public void ScheduleCustom0(int hours) { custom0Due = Schedule(0, hours); }
        public void ScheduleCustom1(int hours) { custom1Due = Schedule(1, hours); }
        public void ScheduleCustom2(int hours) { custom2Due = Schedule(2, hours); }

        DateTime Schedule(int which, int hours)
        {
            DateTime due = DateTime.Now.AddHours(hours);
            Debug.Log("Notifications: custom reminder " + which + " in " + hours + " h, due " + due.ToString("yyyy-MM-dd HH:mm"));
            return due;
        }
    }
}
