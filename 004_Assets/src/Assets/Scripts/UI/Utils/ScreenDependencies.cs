using Assets.Scripts.UI.ScreenManager;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// What the hub's screens and tutorials depend on: the screen manager, which keeps the stack of screens.
    /// </summary>
    public class ScreenDependencies
    {
        private static readonly ScreenDependencies s_instance = new ScreenDependencies();

        public static ScreenDependencies Instance
        {
            get { return s_instance; }
        }

        /// <summary>The screen manager: the stack of screens, whose top is the screen shown.</summary>
        public UIScreenManager UIStateStackController
        {
            get { return UIScreenManager.Instance; }
        }
    }
}
