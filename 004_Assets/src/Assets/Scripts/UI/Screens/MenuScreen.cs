using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>A menu screen of the hub; the one enabled last is the current screen the tutorial popups explain.</summary>
    public class MenuScreen : MonoBehaviour
    {
        /// <summary>The event of the menu screen enabled last: its id and the screen.</summary>
        public static Tutorial.Event sm_currentScreenEvent;

        [SerializeField]
        private EScreenID m_screenId;

        private void OnEnable()
        {
            sm_currentScreenEvent = new Tutorial.Event(m_screenId, this);
        }
    }
}
