namespace Assets.Scripts.UI.ScreenManager
{
    /// <summary>
    /// Loads screens by their id for the screens written against it, through the screen manager; a screen can be handed
    /// data (e.g. the naming screen the class of the assassin to create).
    /// </summary>
    public class ScreenSystem
    {
        public enum EnumValueTransitionType
        {
            FORWARD,
            BACKWARD
        }

        public static readonly ScreenSystem _instance = new ScreenSystem();

        /// <summary>The data the screen loaded last was handed.</summary>
        public static object ScreenData { get; private set; }

        /// <summary>
        /// Shows the screen of the id with the data: backward to the screen shown before goes back to it as the back
        /// button does; else the screen left is remembered to go back to.
        /// </summary>
        public void LoadScreenID(uint _screenId, EScreenStackAction _stackAction, EnumValueTransitionType _transition, bool _animate, object _data = null)
        {
            ScreenData = _data;
            UIScreenManager manager = UIScreenManager.Instance;
            if (_transition == EnumValueTransitionType.BACKWARD && manager.LastScreenId == (EScreenID)_screenId)
            {
                manager.GoToPreviousScreen();
                return;
            }
            manager.LoadScreen((EScreenID)_screenId);
        }
    }
}
