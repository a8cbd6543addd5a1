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

        private readonly UIInGameScreen m_inGameScreen = new UIInGameScreen();

        public UIInGameScreen InGameScreen
        {
            get { return m_inGameScreen; }
        }
    }
}
