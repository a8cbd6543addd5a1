namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>The mission detail screens' events on the tutorial's board.</summary>
    public static class MissionDetailScreenController
    {
        public enum EMissionDetailScreenEventTypes
        {
            /// <summary>The location tabs are created under the transform of the event.</summary>
            PrepareLocationTabsInitialized,
        }
    }
}
