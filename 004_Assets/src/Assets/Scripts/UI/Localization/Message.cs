namespace Assets.Scripts.UI.Localization
{
    /// <summary>A message for the player.</summary>
    public class Message
    {
        /// <summary>The buttons of a popup message.</summary>
        public enum EMessageType
        {
            /// <summary>
            /// OK shows one button, and YesNo shows a YES and a NO button.
            /// </summary>
            EMT_OK,
            EMT_YesNo,
        }
    }
}
