/*
 * Keeps the stack of shown screens with its change, push and pop listener lists and a two-stage
 * gate, adds helpers on the screen manager that show the popup or the loading overlay, and
 * registers the UI behaviours of a root by object name so that they can be looked up by widget
 * kind. A behaviour is found through GetBehaviour, which tries the in-game register before the
 * shared one. The shared register exists only after RegisterAllSharedBehaviours has run, so the
 * lookups and the clearing check it for null.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.EnvironmentBridge;
using SharedBaseLib.Core;
using UIWidgetManager = Assets.Scripts.UI.UIScreenWidgetManager;
using Assets.Scripts.UI.Screens.Popup;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UIScreenStack
    {
        private class ScreenGateKeeper
        {
            public enum EStages
            {
                ScreenDeactivated,
                OutTweenFinished
            }

            /// <summary>
            /// One flag per stage, indexed by the stage's value; the size comes from the last
            /// member (1 + 1 = 2), so a stage added after OutTweenFinished needs this expression
            /// changed.
            /// </summary>
            private readonly bool[] m_flags = new bool[(int)EStages.OutTweenFinished + 1];

            public UIScreen Screen { private get; set; }

            public void Clear()
            {
            }

            public void Set(EStages _stage)
            {
            }
        }

        public readonly List<EventDelegate> onScreenChanged = new List<EventDelegate>();
        public readonly List<EventDelegate> onScreenPopped = new List<EventDelegate>();
        public readonly List<EventDelegate> onScreenPushed = new List<EventDelegate>();

        private readonly Stack<UIScreen> m_screenStack = new Stack<UIScreen>();

        private readonly ScreenGateKeeper m_gateKeeper = new ScreenGateKeeper();

        public bool IsScreenStacksModal { get; set; }

        public UIScreen PreviousScreen { get; private set; }

        public void PushScreen(UIScreen _screen, UITweener _tween)
        {
        }

        public void PurgeStack()
        {
        }

        private void ClearStack()
        {
        }

        private void ActivateScreen(UIScreen _screen)
        {
        }

        private void ManageEndScreenState()
        {
        }

        private void OnScreenTweenFinished()
        {
        }

        private void OnScreenDeactivated()
        {
        }
    }

    public static class ScreenExtensions
    {
        public static void ShowPopUpScreen(this UIScreenManager _manager, PopUpConfiguration _config)
        {
            // The `as` binds before `??`, so an entry under UIPopUp that is null or not a UIPopup
            // falls back to the manager's UIPopup component.
            UIPopup popup = _manager.GetScreen(EScreenID.UIPopUp) as UIPopup ?? _manager.GetUIComponent<UIPopup>();
            // With neither found, only an error is logged and the configuration is dropped.
            if (popup == null)
            {
                Debug.LogError("ShowPopUpScreen: no popup screen registered");
                return;
            }
            // note: shown first, so that the configuration finds the popup's buttons and content active
            _manager.ShowPopup(popup, null);
            popup.Configure(_config);
        }

        public static void ShowLoadingOverlay(this UIScreenManager _manager, LoadingOverlayConfiguration _config)
        {
            UILoadingOverlay overlay = _manager.GetScreen(EScreenID.LoadingOverlay) as UILoadingOverlay ?? _manager.GetUIComponent<UILoadingOverlay>();
            if (overlay == null)
            {
                Debug.LogError("ShowLoadingOverlay: no loading overlay registered");
                return;
            }
            // Unlike the popup, the overlay is configured before it is shown.
            overlay.Configure(_config);
            _manager.ShowPopup(overlay, null);
        }
    }
}
namespace Assets.Scripts.UI
{
    public class UIScreenWidgetManager : SolraDor.Utils.Singleton<UIScreenWidgetManager>
    {
        public enum EUiScreenWidget
        {
            Invalid,
            LoadingScreen,
            EnemyUnitFrame,
            PlayerUnitFrame,
            ObjectiveTracker,
            SkillWheel,
            MiniMap,
            Movement,
            Debriefing,
            Pause,
            OnScreenMessage,
            OnScreenTimer,
            DownloadScreen,
            MissionIntroduction,
            MissionOutro
        }

        /// <summary>
        /// Stays null unless assigned elsewhere, which is why GetBehaviour checks it before
        /// reading.
        /// </summary>
        private BBDictionary<EUiScreenWidget, Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour> m_inGameScreenRegister;

        private BBDictionary<EUiScreenWidget, Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour> m_sharedScreenRegister;

        private BBDictionary<EUiScreenWidget, Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour> m_downloadScreenRegister;

        public void UnRegisterAllInGameBehaviours()
        {
        }

        public void UnRegisterAllDownloadBehaviours()
        {
        }

        public void UnRegisterWidget(EUiScreenWidget _type)
        {
        }

        private void UnRegisterWidget(EUiScreenWidget _type, Dictionary<EUiScreenWidget, Ingame.Behaviours.UIBaseBehaviour> _register)
        {
        }

        public void RegisterAllInGameBehaviours()
        {
        }

        public void RegisterAllSharedBehaviours(UIRoot _sharedUIRoot)
        {
            // Creates the shared register on the first call and reuses it after, so a later root
            // adds to it and replaces entries only under the same widget kind.
            RegisterAllBehavioursFromUIRoot(_sharedUIRoot, m_sharedScreenRegister ?? (m_sharedScreenRegister = new BBDictionary<EUiScreenWidget, Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour>()));
        }

        /// <summary>
        /// Forgets the behaviours of the shared UI root (it goes with its mission).
        /// </summary>
        public void UnRegisterAllSharedBehaviours()
        {
            // The register may not exist yet; Clear keeps the same dictionary for the next
            // registration.
            if (m_sharedScreenRegister != null)
            {
                m_sharedScreenRegister.Clear();
            }
        }

        /// <summary>
        /// The behaviour registered for the widget (in game, then in the shared root), else the one given.
        /// </summary>
        public T GetBehaviour<T>(EUiScreenWidget _type, T _otherwise) where T : Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour
        {
            Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour behaviour;
            // An entry of another type than T does not stop the search: the shared register is
            // tried next. For example, MiniMap in both registers returns the in-game one.
            if (m_inGameScreenRegister != null && m_inGameScreenRegister.TryGetValue(_type, out behaviour) && behaviour is T)
            {
                return (T)behaviour;
            }
            if (m_sharedScreenRegister != null && m_sharedScreenRegister.TryGetValue(_type, out behaviour) && behaviour is T)
            {
                return (T)behaviour;
            }
            // Reached when neither register holds a T under this kind, including before any
            // registration.
            return _otherwise;
        }

        public void RegisterAllDownloadScreenBehaviours(UIRoot _downloadScreenRoot)
        {
        }

        protected override void OnDestroy()
        {
        }

        /// <summary>
        /// Registers each behaviour under the root by the widget its object is named after (e.g. "ObjectiveTracker").
        /// </summary>
        private void RegisterAllBehavioursFromUIRoot(UIRoot _uiRoot, Dictionary<EUiScreenWidget, Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour> _register)
        {
            // Passing true includes inactive objects, so hidden widgets are registered too.
            foreach (Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour behaviour in _uiRoot.GetComponentsInChildren<Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour>(true))
            {
                EUiScreenWidget type;
                // Enum.TryParse is case-sensitive and skips names such as "MiniMap (1)". It also
                // accepts numeric text, so an object named "3" registers as PlayerUnitFrame, and
                // "Invalid" registers as well.
                if (System.Enum.TryParse(behaviour.name, out type))
                {
                    // The indexer replaces rather than throws, so the last of two behaviours with
                    // the same name wins.
                    _register[type] = behaviour;
                }
            }
        }
    }
}
