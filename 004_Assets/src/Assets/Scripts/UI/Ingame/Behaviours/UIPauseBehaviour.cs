/*
 * HUD pause button. A press-down, or any drag over the button, invokes OnTapPause when it has a
 * subscriber. Show and Exclude do nothing.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.TweenHandling;
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
	public partial class UIPauseBehaviour : UIBaseBehaviour
    {
        public UISprite PauseIcon;

		public delegate void TapPause ();
		public TapPause OnTapPause;

		public void Show()
        {
		}

		public void Exclude()
        {
		}

        void OnPress(bool _isPressed)
        {
            if (_isPressed == true)
            {
                if (OnTapPause != null)
                {
                    OnTapPause();
                }
            }
        }

        void OnDrag()
        {
            // The drag message arrives for each drag movement, so a single drag can invoke
            // OnTapPause many times.
            if (OnTapPause != null)
            {
                OnTapPause();
            }
        }

        private void UpdateButtonBackground(bool _pressed)
        {
            if (_pressed)
            {
                // Swaps the whole icon sprite to "pressed" or "released".
                PauseIcon.spriteName = "pressed";
            }
            else
            {
                PauseIcon.spriteName = "released";
            }
        }
    }
}
