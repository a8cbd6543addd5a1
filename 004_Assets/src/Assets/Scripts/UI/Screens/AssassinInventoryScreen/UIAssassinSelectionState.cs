using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>The assassin a hub screen shows, as the inventory's panels ask for it.</summary>
    public class UIAssassinSelectionState : MonoBehaviour
    {
        /// <summary>The active assassin of the profile.</summary>
        public SelectedAssassin CurrentAssassin
        {
            get
            {
                UserProfile profile = AppCache.Instance.UserHandler.Profile;
                Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
                // Null without an active assassin; the index is -1 when the active assassin is not
                // in the profile's list.
                return assassin == null ? null : new SelectedAssassin(profile.assassins.assassins.IndexOf(assassin), assassin);
            }
        }
    }
}
