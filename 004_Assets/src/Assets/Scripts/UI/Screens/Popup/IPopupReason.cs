namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>
    /// Why a popup of the mission's UI is shown: the message it gives.
    /// </summary>
    public interface IPopupReason
    {
        string Message { get; }
    }
}
