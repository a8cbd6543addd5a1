using Assets.Scripts.UI.ScreenManager;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>The screens every menu scene shares: the main screen, held by the scene's screen manager.</summary>
    public partial class CommonScreen
    {
        /// <summary>The main screen: the screen manager and the screen it shows now.</summary>
        public class MainScreenHandle
        {
            public UIScreenManager ScreenManager
            {
                get { return UIScreenManager.Instance; }
            }

            public UIScreen Screen
            {
                get { return ScreenManager.CurrentScreen; }
            }

            /// <summary>Sets the localized texts of the screen again (each UILocalization under it localizes).</summary>
            public void SetLocalization(UIScreen _screen)
            {
                if (_screen != null)
                    _screen.BroadcastMessage("Localize", UnityEngine.SendMessageOptions.DontRequireReceiver);
            }
        }

        private static readonly CommonScreen s_instance = new CommonScreen();

        private readonly MainScreenHandle m_mainScreen = new MainScreenHandle();

        public static CommonScreen Get()
        {
            return s_instance;
        }

        public MainScreenHandle MainScreen
        {
            get { return m_mainScreen; }
        }
    }
}
