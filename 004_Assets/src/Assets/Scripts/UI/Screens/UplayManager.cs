// Plain stand-in for the game's own UplayManager (its component around the Uplay SDK, which is not part of this
// build): it lets the account screen run, and never signs in. A login answers at once that the player is not logged
// in; the Uplay interface is never shown.
using UnityEngine;

namespace Assets.Scripts.UI.Screens
{
    public class UplayManager : MonoBehaviour
    {
        public delegate void MessageCodeHandler(bool _success, int _state, int _msgcode);

        public delegate void ResultHandler(bool _success, int _msgcode);

        public delegate void VisibilityHandler(bool _visible, bool _success, int _msgcode);

        public event MessageCodeHandler OnMessageCode;

        public event ResultHandler OnStartUplayCompletedEvent;

        public event ResultHandler OnLoginCompletedEvent;

        public event VisibilityHandler OnVisibilityChanged;

        public bool IsLogged { get; private set; }

        /// <summary>The Uplay login name of the player, once logged in.</summary>
        public string Login { get; private set; }

        /// <summary>
        /// Reports at once that the interface stayed hidden: _visible false, _success false, code
        /// 0.
        /// </summary>
        public void ShowInterface()
        {
            if (OnVisibilityChanged != null)
                OnVisibilityChanged(false, false, 0);
        }

        /// <summary>
        /// The start event fires before the login event, and both report failure with code 0.
        /// IsLogged stays false and Login stays null.
        /// </summary>
        public void BeginLoginUplay()
        {
            if (OnStartUplayCompletedEvent != null)
                OnStartUplayCompletedEvent(false, 0);
            if (OnLoginCompletedEvent != null)
                OnLoginCompletedEvent(false, 0);
        }

        public void Update()
        {
        }
    }
}
