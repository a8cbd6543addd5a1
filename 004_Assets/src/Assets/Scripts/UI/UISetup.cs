using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>Sets up widgets for a guided step, whatever state the screen left them in.</summary>
    public static class UISetup
    {
        /// <summary>Makes the button (or toggle) on the widget's object usable or not.</summary>
        public static void ForceButtonState(Component _widget, bool _enabled)
        {
            if (_widget == null)
                return;

            UIButton button = _widget.GetComponent<UIButton>();
            if (button != null)
                button.isEnabled = _enabled;

            Collider collider = _widget.GetComponent<Collider>();
            if (collider != null)
                collider.enabled = _enabled;
        }
    }
}
