using Assets.Scripts.UI.Types;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public class ObjectiveDescription
    {
        /// <summary>
        /// Plain data record with two separate icon paths.
        /// </summary>
        public UIPath IconPath;

        public UIPath NoFrameIconPath;
    }
}
