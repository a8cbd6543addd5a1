namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>The screen manager's events on the tutorial's board.</summary>
    public static class UIScreenController
    {
        public enum EScreenManagerEvent
        {
            /// <summary>Take the object of the event (a popup) off the screen.</summary>
            Remove,
        }
    }
}
