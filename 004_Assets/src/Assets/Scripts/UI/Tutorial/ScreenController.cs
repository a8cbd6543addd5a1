using System;
using Assets.Scripts.UI.ScreenManager;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>
    /// Tells the tutorial flows which screen is current and when it changes; the screen manager sets the
    /// current screen through <see cref="SetCurrentScreen"/>. The first contact's flow then shows the step the profile
    /// has reached on the screen now shown.
    /// </summary>
    public class ScreenController
    {
        private static readonly ScreenController s_screens = new ScreenController();

        private ScreenController()
        {
            CurrentScreen = EScreenID.Invalid;
        }

        public static ScreenController screens
        {
            get { return s_screens; }
        }

        public event Action ScreenChanged;

        public EScreenID CurrentScreen { get; private set; }

        public void SetCurrentScreen(EScreenID _id)
        {
            if (CurrentScreen == _id)
                return;

            CurrentScreen = _id;
            if (ScreenChanged != null)
                ScreenChanged();
            Ingame.TutorialHandler.Manager.SetFirstAvailableStep(TutorialFlowManager.EFlowId.AnimusFirstContact);
        }
    }
}
