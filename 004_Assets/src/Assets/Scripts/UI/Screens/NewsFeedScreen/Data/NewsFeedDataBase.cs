/*
 * Holds one news entry: its creation time, header, message, link and icon type.
 */
namespace Assets.Scripts.UI.Screens.NewsFeedScreen.Data
{
    public class NewsFeedDataBase
    {
        /// <summary>
        /// UINewsFeedItemDetails uses the enum name as the icon sprite name; None is -1.
        /// </summary>
        public enum EFeedIconType
        {
            None = -1,
            General,
            News,
            Maintenance,
            Shop
        }

        public long CreatedAt;
        public string Header;
        public string Message;
        public string GoToUrl;
        public EFeedIconType IconType;
    }
}
