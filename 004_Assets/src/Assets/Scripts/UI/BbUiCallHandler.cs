using System;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Screens;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.Types;
using SolraDor.Utils;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// The calls the screens make to the game: they go through the ProfileManager to the server, the screen is told
    /// whether they succeeded.
    /// </summary>
    public class BbUiCallHandler : Singleton<BbUiCallHandler>
    {
        private EGender m_playerGender;

        /// <summary>The gender of the player's avatar, as the assassin being created has it.</summary>
        public void SetPlayerGender(EGender _gender)
        {
            m_playerGender = _gender;
        }

        /// <summary>
        /// Creates the assassin with the name; it becomes the current assassin. An empty name is refused with the
        /// invalid-name popup and not sent.
        /// </summary>
        public void CreateAssassin(Assassin.EClassTypeId _avatarType, string _headGuid, string _firstName, string _lastName, Action<bool> _done)
        {
            if (string.IsNullOrEmpty(_firstName) || _firstName.Trim().Length == 0)
            {
                PopUpConfiguration popup = PopupUtils.CreatePopupMessage(998, StringTableId.InvalidName, StringTableId.InvalidName, _firstName);
                PopupUtils.AddButton(popup, StringTableId.Ok, null);
                _done(false);
                return;
            }
            State.ProfileManager.ProfileManager profile = State.ProfileManager.ProfileManager.Instance;
            List<string> existing = profile.UserProfile.assassins.assassins.ConvertAll(_a => _a.id);
            profile.CreateAssassin(_avatarType, _headGuid, _firstName, _lastName, delegate(IAsyncResult _ar)
            {
                Assassin created = ((IAsyncDataResult<CreateAssassinResponse>)_ar).EndGetResult() == null
                    ? profile.UserProfile.assassins.assassins.Find(_a => !existing.Contains(_a.id))
                    : null;
                if (created != null)
                {
                    StateManager.Instance.AssassinSelection.AssassinId = created.id;
                    profile.CurrentAssassinId = new UIAssasinId(created.id);
                }
                _done(created != null);
            });
        }
    }
}
