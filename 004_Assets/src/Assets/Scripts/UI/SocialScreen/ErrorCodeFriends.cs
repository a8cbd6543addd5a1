namespace Assets.Scripts.UI.SocialScreen
{
    /// <summary>The server's error codes about friends, as the friend screens handle them.</summary>
    public enum ErrorCodeFriends
    {
        ALREADY_FRIENDS = AcierProtocol.ErrorCode.MAIL_ALREADY_FRIENDS,
    }
}
