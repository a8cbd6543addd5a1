// Stand-in for Unity's UnityEngine.ContextMenu (an editor/serialization attribute; no effect here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public readonly string menuItem;

        public ContextMenu(string itemName)
        {
            menuItem = itemName;
        }

        public ContextMenu(string itemName, bool isValidateFunction)
        {
            menuItem = itemName;
        }
    }
}
