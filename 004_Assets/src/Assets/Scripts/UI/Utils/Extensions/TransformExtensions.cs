using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class TransformExtensions
    {
        public static void ClearChildren(this Transform _root)
        {
        }

        /// <summary>The highest depth of the widgets under the root (0 when there are none).</summary>
        public static int GetMaxWidgetDepth(this Transform _root)
        {
            // Starting at 0 means negative depths still give 0. For example, depths -3 and -1 give
            // 0.
            int depth = 0;
            foreach (UIWidget widget in _root.GetComponentsInChildren<UIWidget>(true))
                depth = Math.Max(depth, widget.depth);
            return depth;
        }

        public static void SetChildrensVisibility(this Transform _root, Boolean _status)
        {
        }
    }
}
