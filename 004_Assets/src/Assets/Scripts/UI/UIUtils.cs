using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>Small helpers for laying out widgets.</summary>
    public static class UIUtils
    {
        /// <summary>Puts the widget over the target: same position and size.</summary>
        public static void SetWidgetPosition(UIWidget _widget, UIWidget _target)
        {
            if (_widget == null || _target == null)
                return;

            _widget.transform.position = _target.transform.position;
            _widget.width = _target.width;
            _widget.height = _target.height;
        }
    }
}
