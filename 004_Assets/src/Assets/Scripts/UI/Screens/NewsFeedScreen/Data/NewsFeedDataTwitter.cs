/*
 * A news entry that also keeps the twitter status it was built from.
 */
namespace Assets.Scripts.UI.Screens.NewsFeedScreen.Data
{
    using AcierProtocol;

    public class NewsFeedDataTwitter : NewsFeedDataBase
    {
        public TwitterStatus Status;
    }
}
