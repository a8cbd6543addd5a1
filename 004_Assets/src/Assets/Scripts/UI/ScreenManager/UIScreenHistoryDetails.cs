/*
 * Keeps a dictionary from screen group (None or Missions) to screen id, created with a capacity of
 * one. The two methods receive screen changes and repair history after a mission.
 */
using System.Collections.Generic;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UIScreenHistoryDetails
    {
        public enum EUIScreenGroups
        {
            None,
            Missions,
        }

        private readonly Dictionary<EUIScreenGroups, EScreenID> m_lastScreenForScreenGroup = new Dictionary<EUIScreenGroups, EScreenID>(1);

        public void OnScreenChange(EScreenID _screenId)
        {
        }

        public void FixHistoryAfterMission()
        {
        }
    }
}
