namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>The kinds of popup the screens open and close.</summary>
    public enum EPopup
    {
        GenericPopup,
        FriendHirelingPopup,
    }
}
