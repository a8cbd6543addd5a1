using Assets.Scripts.UI.ScreenManager;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The achievement notifications shown to the player: they are popups of the screen manager.
    /// </summary>
    public class NotifyAchievementManager : Singleton<NotifyAchievementManager>
    {
        /// <summary>
        /// Whether a notification is still open (a popup is shown).
        /// </summary>
        public bool HasOpenNotifications
        {
            get { return UIScreenManager.IsAvailable && UIScreenManager.Instance.CurrentPopup != null; }
        }
    }
}
