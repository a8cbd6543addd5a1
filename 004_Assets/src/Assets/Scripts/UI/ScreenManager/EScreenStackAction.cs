namespace Assets.Scripts.UI.ScreenManager
{
    /// <summary>What loading a screen does with the screens shown before it.</summary>
    public enum EScreenStackAction
    {
        /// <summary>
        /// Declaration order fixes the underlying values: NONE is 0 and PUSH is 1.
        /// </summary>
        NONE,
        PUSH
    }
}
