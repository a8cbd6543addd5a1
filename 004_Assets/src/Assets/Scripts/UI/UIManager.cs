using System.Collections.Generic;
using AcierClientLogic;
using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.ProfileManager;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// The game's UI as its widgets reach it: the in-game screen.
    /// </summary>
    public class UIManager : SolraDor.Utils.Singleton<UIManager>
    {
        /// <summary>
        /// The game started playing (its widgets stop what they did in the editor).
        /// </summary>
        public static event System.Action StartedPlaying;

        /// <summary>
        /// The in-game screen (the HUD): its taps on the tracker go to the tracker's listeners.
        /// </summary>
        public class UIInGameScreen
        {
            public event UIObjectiveTrackerBehaviour.TapTracker OnTapTracker;

            /// <summary>
            /// The tracker's area of the screen was tapped.
            /// </summary>
            public void TapTracker()
            {
                if (OnTapTracker != null)
                {
                    OnTapTracker();
                }
            }
        }

        /// <summary>
        /// The player's input as the UI reads it.
        /// </summary>
        public class UIInputController
        {
            /// <summary>
            /// Where an input (a touch, the mouse) was pressed.
            /// </summary>
            public struct InputPosition
            {
                public UnityEngine.Vector2 Location;
            }

            /// <summary>
            /// Where the last touch (else the mouse) is.
            /// </summary>
            public InputPosition LastInputPressPosition
            {
                get
                {
                    UnityEngine.Vector2 location = UnityEngine.Input.touchCount > 0 ? UnityEngine.Input.GetTouch(0).position : (UnityEngine.Vector2)UnityEngine.Input.mousePosition;
                    return new InputPosition { Location = location };
                }
            }
        }

        /// <summary>
        /// A screen queue that runs: its entries in order, each screen's name shown as this game's screen.
        /// </summary>
        public class ScreenQueue
        {
            /// <summary>The stages of a queue at which a screen of it finishes.</summary>
            public enum ETriggerStage
            {
                OnPreInit,
            }

            /// <summary>The stage the queue is at as its current screen finishes (before the next one's init).</summary>
            public ETriggerStage onFinishing = ETriggerStage.OnPreInit;
        }

        // note: the screens a queue names, as this game's screens (the lobby is the globe hub)
        private static readonly Dictionary<string, EScreenID> c_queueScreens = new Dictionary<string, EScreenID>
        {
            { "Screen.Lobby", EScreenID.MissionEra },
        };

        private long m_lastStep;

        /// <summary>
        /// Runs the queue's entries in order: an action is run, a screen is shown when its stage and condition hold (a name
        /// this game has no screen for is passed over), and what follows it is done.
        /// </summary>
        public void UpdateScreenQueue(ScreenCollection _screens)
        {
            ScreenQueue queue = new ScreenQueue();
            foreach (ScreenCollection.Entry entry in _screens.Entries)
            {
                if (entry.Action != null)
                {
                    entry.Action();
                    continue;
                }
                if ((entry.Trigger != null && !entry.Trigger(queue)) || (entry.Condition != null && !entry.Condition()))
                {
                    continue;
                }
                EScreenID screen;
                if (!c_queueScreens.TryGetValue(entry.Screen, out screen))
                {
                    UnityEngine.Debug.LogWarning("UIManager.UpdateScreenQueue: no screen " + entry.Screen);
                    continue;
                }
                UIScreenManager.Instance.LoadScreen(screen);
                if (entry.OnFinished != null)
                {
                    entry.OnFinished(queue);
                }
            }
        }

        /// <summary>
        /// Stores the player's place past the screen shown: the first contact's next step, raised on the server (a later start
        /// shows its screen), and clears the screens' stack.
        /// </summary>
        public void StoreLastScreenAndClear()
        {
            m_lastStep = FirstContact.Step(ProfileManager.Instance.UserProfile) + 1;
            FirstContact.MoveTo((AcierProtocol.ETutorialFirstContactStep)m_lastStep);
            UIScreenManager.Instance.ClearStack();
        }

        /// <summary>Shows the screen of the place stored last.</summary>
        public void RevertToLastScreen()
        {
            UIScreenManager.Instance.LoadScreen(FirstContact.ScreenOf(m_lastStep));
        }

        private readonly UIInGameScreen m_inGameScreen = new UIInGameScreen();
        private readonly UIInputController m_inputController = new UIInputController();

        public UIInputController InputController
        {
            get { return m_inputController; }
        }

        public UIInGameScreen InGameScreen
        {
            get { return m_inGameScreen; }
        }

        /// <summary>
        /// The network adaptor through which the screens send their requests.
        /// </summary>
        public global::Assets.Scripts.UI.Network.UINetworkAdaptor Network
        {
            get { return global::Assets.Scripts.UI.Network.UINetworkAdaptor.Instance; }
        }

        /// <summary>
        /// The screen manager's screens, by their id.
        /// </summary>
        public global::Assets.Scripts.UI.ScreenManager.UIScreenManager Screens
        {
            get { return global::Assets.Scripts.UI.ScreenManager.UIScreenManager.Instance; }
        }
    }
}
