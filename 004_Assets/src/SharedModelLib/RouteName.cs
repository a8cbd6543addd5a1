using Assets.Scripts.UI.ScreenManager;

namespace SharedModelLib
{
    /// <summary>
    /// The routes to the social screens (mail, friends, achievements), each the screen manager's id of its screen.
    /// </summary>
    public enum RouteName
    {
        BaseScreenSocialMail = EScreenID.MailScreen,
        BaseScreenSocialFriend = EScreenID.FriendsListScreen,
        BaseScreenSocialAchievement = EScreenID.CodexScreen,
    }
}
