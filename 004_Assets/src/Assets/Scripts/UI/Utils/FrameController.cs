/*
 * Holds left and right frame sprites and a flags value for which sides show, all set in the
 * inspector.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public class FrameController : MonoBehaviour
    {
        [SerializeField]
        private UISprite m_left;

        [SerializeField]
        private UISprite m_right;

        [SerializeField]
        private FrameController.EDisplayedSide m_sides;

        private void Start()
        {
        }

        [Flags]
        public enum EDisplayedSide
        {
            None = 1,

            Left = 2,

            Right = 4,

            /// <summary>
            /// Both is 2 | 4 = 6, so test a side with a bitwise AND.
            /// </summary>
            Both = Left | Right
        }
    }
}
