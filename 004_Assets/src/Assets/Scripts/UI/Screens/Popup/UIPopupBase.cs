namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>
    /// The popups the mission's UI queues, by kind.
    /// </summary>
    public static class UIPopupBase
    {
        public enum EType
        {
            NetworkErrorCancel,
            AttributesNotUsed
        }
    }
}
