namespace Assets.Scripts.UI.ScreenManager
{
    public class UIScreenDataManager
    {
        /// <summary>The dialog backgrounds a screen can show behind itself.</summary>
        public enum EDialog
        {
            /// <summary>
            /// None is the enum's default value, so an unset field means no background.
            /// </summary>
            None,
            YourUIPopupBackground
        }
    }
}
