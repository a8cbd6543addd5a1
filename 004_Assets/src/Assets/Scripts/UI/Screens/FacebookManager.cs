// Plain stand-in for the game's own FacebookManager (its wrapper of the Facebook SDK, which is not part of this
// build): it lets the account screen run, and never signs in. Init and login answer at once that Facebook is not
// available (not initialized, no open session), so the screen shows its message and stays on the plain account creation.
using System;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Screens
{
    public class FacebookManager
    {
        /// <summary>Answer of an init, login or user name request: success and the SDK's message code.</summary>
        public delegate void ResultCallback(bool _success, int _msgcode);

        /// <summary>
        /// Made when the class is first used; the whole app shares this one instance.
        /// </summary>
        private static readonly FacebookManager s_instance = new FacebookManager();

        public static FacebookManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Nothing here sets it to true. It and IsSessionOpen stay false, and the token and user
        /// name stay null.
        /// </summary>
        public bool Initialized { get; private set; }

        public bool IsSessionOpen { get; private set; }

        public string FacebookToken { get; private set; }

        public string FacebookUserName { get; private set; }

        /// <summary>
        /// The callback runs before this returns, on the caller's thread, with failure and code 0.
        /// </summary>
        public void BeginInit(ResultCallback _callback)
        {
            _callback(false, 0);
        }

        public void BeginLogin(ResultCallback _callback)
        {
            _callback(false, 0);
        }

        public void BeginGetUserName(ResultCallback _callback)
        {
            _callback(false, 0);
        }

        public void Update()
        {
        }

        /// <summary>
        /// Only logs the status; no state changes.
        /// </summary>
        public void OnFacebookStatus(EFBStatus _status)
        {
            Debug.LogWarning("FacebookManager: Facebook status " + _status);
        }
    }
}
