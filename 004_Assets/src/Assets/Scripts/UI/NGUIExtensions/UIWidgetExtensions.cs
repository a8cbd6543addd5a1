using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtensions
{
    /// <summary>
    /// Helpers on NGUI widgets.
    /// </summary>
    public static class UIWidgetExtensions
    {
        /// <summary>
        /// Sets the widget's alpha as a byte value (0 to 255, as in a hex colour).
        /// </summary>
        public static void SetHexAlpha(this UIWidget _widget, int _alpha)
        {
            // A null widget is ignored.
            if (_widget != null)
            {
                // For example, 128 gives 128/255 ≈ 0.502. Values below 0 or above 255 clamp to 0
                // or 1.
                _widget.alpha = Mathf.Clamp01(_alpha / 255f);
            }
        }
    }
}
