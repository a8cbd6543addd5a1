namespace Assets.Scripts.UI
{
    /// <summary>
    /// Settings of the UI: the addresses the screens open.
    /// </summary>
    public static class Settings
    {
        /// <summary> The terms of use the download screen links to. </summary>
        public const string TOS_URL = "https://legal.ubi.com/termsofuse/";

        /// <summary>
        /// The player's game settings.
        /// </summary>
        public class Game
        {
            /// <summary>
            /// The controls' settings: the hand the HUD's controls are laid out for, kept in the player's preferences.
            /// </summary>
            public class ControlSettings
            {
                private const string c_useRightHandKey = "Controls.UseRightHand";

                public bool UseRightHand
                {
                    get { return UnityEngine.PlayerPrefs.GetInt(c_useRightHandKey, 1) != 0; }
                    set { UnityEngine.PlayerPrefs.SetInt(c_useRightHandKey, value ? 1 : 0); }
                }
            }

            private static readonly Game s_instance = new Game();

            private readonly ControlSettings m_controls = new ControlSettings();

            public static Game Instance
            {
                get { return s_instance; }
            }

            public ControlSettings Controls
            {
                get { return m_controls; }
            }
        }
    }
}
