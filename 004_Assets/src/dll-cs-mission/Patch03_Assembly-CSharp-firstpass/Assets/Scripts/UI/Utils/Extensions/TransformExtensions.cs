using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class TransformExtensions
    {
        public static void ClearChildren(this Transform _root)
        {
        }

        public static void SetChildrensVisibility(this Transform _root, Boolean _status)
        {
        }
    }
}
