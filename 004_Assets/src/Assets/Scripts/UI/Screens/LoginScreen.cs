namespace Assets.Scripts.UI.Screens
{
    /// <summary>
    /// The login state of the menus: once the player has an account with a name, the menus go on to the welcome screen
    /// (the next step of the first run after the profile creation).
    /// </summary>
    public class LoginScreen
    {
        /// <summary>
        /// Made on first use of the class. Its constructor subscribes it to the login events for
        /// the rest of the app's life, with no unsubscribe.
        /// </summary>
        private static readonly LoginScreen s_current = new LoginScreen();

        private LoginScreen()
        {
            EventDispatcher.Instance.LoginScreenEvents.OnEvent += OnLoginScreenEvent;
        }

        public static LoginScreen CurrentLoginScreen
        {
            get { return s_current; }
        }

        public bool IsLoggedIn { get; private set; }

        /// <summary>
        /// Callable directly, not only through TransitionToHome. The flag is set before the first
        /// contact step moves on, and nothing here clears it.
        /// </summary>
        public void TransitionToLoggedInState()
        {
            IsLoggedIn = true;
            AcierClientLogic.FirstContact.MoveTo(AcierProtocol.ETutorialFirstContactStep.TutFcWelcomeScreen);
        }

        private void OnLoginScreenEvent(LoginScreenEvents.EEvent _event)
        {
            // Every other event, such as LoginSplashDismiss, is ignored.
            if (_event == LoginScreenEvents.EEvent.TransitionToHome)
                TransitionToLoggedInState();
        }
    }
}
