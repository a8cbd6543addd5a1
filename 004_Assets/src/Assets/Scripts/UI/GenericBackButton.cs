using System.Collections.Generic;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// This script is applied to every button that has a back transition function. How a script works: It fetches the last screen in the "backScreen-stack" and transitions to it.
    /// If you need a button which has another function into the background than the last-screen-back-function, create a new script extending this one
    /// </summary>
    public class GenericBackButton : MonoBehaviour
    {
        [SerializeField]
        BoxCollider m_collider;

        [SerializeField]
        ScreenManager.EScreenID m_previousScreenID;

        [HideInInspector]
        public List<EventDelegate> OnBeforeTapBack;

        bool m_stopBackTapEvent = false;
        public bool StopBackTapEvent
        {
            set { m_stopBackTapEvent = value; }
        }

        #region Function Calls

        public void SetVisibility(bool _status)
        {
            // Only the collider changes. The button stays drawn but gets no taps.
            m_collider.enabled = _status;
        }

        #endregion

        #region Unity Life Cycle
        // Use this for initialization
        void Start ()
        {
            // Registers this button with MenuInfo once, at Start.
            BehaviourSingleton<MenuInfo>.Instance.RegisterBackButton(GetComponent<UIButton>());
        }

        void OnDestroy()
        {
        }
        #endregion

        void OnClick()
        {
            // When stopped, neither the OnBeforeTapBack listeners nor the navigation run.
            if (m_stopBackTapEvent)
                return;

            if (OnBeforeTapBack != null)
            {
                // Listeners run in list order, before the screen changes.
                foreach (var item in OnBeforeTapBack)
                {
                    item.Execute();
                }
            }

            GetLastScreen();
        }

        #region Helpers
        void GetLastScreen()
        {
            // An active override takes the tap instead of loading m_previousScreenID.
            if (ScreenManager.UIScreenManager.Instance.BackButtonOverride)
            {
                ScreenManager.UIScreenManager.Instance.GetBackButtonOverride.ManualOnClick();
            }
            else
            {
                ScreenManager.UIScreenManager.Instance.LoadScreen(m_previousScreenID);
            }
            
        }
        #endregion
    }
}
