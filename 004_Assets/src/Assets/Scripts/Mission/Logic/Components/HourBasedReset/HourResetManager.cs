using System;

namespace Assets.Scripts.Mission.Logic.Components.HourBasedReset
{
    /// <summary>
    /// Tells its listeners when the hour of the day changes (hour-based resets)
    /// </summary>
    public static class HourResetManager
    {
        private static int s_CurrentHour = -1;

        public static event Action<int> OnHourReset;

        public static void Update(float _timeDelta)
        {
            int hour = DateTime.UtcNow.Hour;
            if (hour == s_CurrentHour)
            {
                return;
            }
            bool isReset = s_CurrentHour >= 0;
            s_CurrentHour = hour;
            if (isReset && OnHourReset != null)
            {
                OnHourReset(hour);
            }
        }
    }
}
