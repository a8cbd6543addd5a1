using Assets.Scripts.UI.Ingame.Behaviours;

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
