namespace Assets.Scripts.UI.Screens
{
    /// <summary>The device's back key was pressed (dispatched on EventDispatcher.InputManager).</summary>
    public class BackKeyButtonEvent
    {
    }
}
