using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// Hands a tap to the screen it fell on.
    /// </summary>
    public static class TapHandler
    {
        /// <summary>
        /// The screen gets OnTap; a tap outside every screen does nothing.
        /// </summary>
        public static void Tap(UIScreenBase _screen)
        {
            if (_screen == null)
            {
                return;
            }
            _screen.SendMessage("OnTap", SendMessageOptions.DontRequireReceiver);
        }
    }
}
