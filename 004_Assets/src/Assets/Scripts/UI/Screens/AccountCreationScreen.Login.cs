using UnityEngine;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>The account creation screen's record of the login attempts and its messages about them.</summary>
    public partial class AccountCreationScreen
    {
        /// <summary>The message code of the last login attempt (Facebook or Uplay).</summary>
        private ulong m_lastLoginAttemptResult;

        /// <summary>Notes the account creation; this build sends no analytics, so it is logged.</summary>
        private void SendAccountCreatedBiEvent()
        {
            // m_loginCreateType prints by its enum name, e.g. Uplay.
            Debug.Log("AccountCreationScreen: account created for '" + UserProxy.GetPlayerName() + "' (" + m_loginCreateType + ")");
        }

        /// <summary>Keeps the message code of the login attempt.</summary>
        private void RegisterLoginAttemptResult(ulong _msgcode)
        {
            // Only the latest code is kept. It is 0 until an attempt answers.
            m_lastLoginAttemptResult = _msgcode;
            Debug.Log("AccountCreationScreen: login attempt (" + m_loginCreateType + ") answered " + _msgcode);
        }

        /// <summary>Tells the player that the login failed; OK goes back to the choice of creating or logging in.</summary>
        private void ShowFatalErrorPopup()
        {
            // The last code is passed as the message's argument.
            var errorPopup = PopupUtils.CreatePopupMessage(999, StringTableId.FatalError, StringTableId.FatalErrorLogin, m_lastLoginAttemptResult);
            // OK returns to the create-or-login choice and clears m_hasLoginStarted.
            PopupUtils.AddButton(errorPopup, StringTableId.Ok, _o => OnBackClick());
        }
    }
}
