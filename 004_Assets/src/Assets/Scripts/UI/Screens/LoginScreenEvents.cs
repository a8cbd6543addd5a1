using System;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>The events of the login and account screens, for whoever listens (the LoginScreen).</summary>
    public class LoginScreenEvents
    {
        public enum EEvent
        {
            LoginSplashDismiss,
            TransitionToHome,
        }

        /// <summary>
        /// Listeners run synchronously inside DispatchEvent, on the dispatching thread.
        /// </summary>
        public event Action<EEvent> OnEvent;

        public void DispatchEvent(EEvent _event)
        {
            // the login screen, which these events are for, listens from the first one on
            _ = LoginScreen.CurrentLoginScreen;
            // With no listener the event is dropped.
            if (OnEvent != null)
                OnEvent(_event);
        }
    }
}
