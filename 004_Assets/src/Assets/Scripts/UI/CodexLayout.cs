/*
 * Holds the widgets of one codex page layout: image, body text, header and the header's container.
 * Start records the header container's height so UpdateHeaderSize can snap the header back to it
 * later.
 */
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.DecryptionScreen;
using UnityEngine;
using Database;
using SharedDataLib;

namespace Assets.Scripts.UI
{
    public class CodexLayout : MonoBehaviour
    {
        // Store Our Graphic
        public UnityResource ImageResource;
        public UITexture Image;
        public UIExtendedLabel text;
        public UIExtendedLabel Header;
        public UIWidget HeaderContainer;

        void Start () 
        {
            m_originalHeight = HeaderContainer.height;
        }

        /// <summary>
        /// Snaps the header container to one of two heights. If it has grown to at least twice the
        /// Start height, it becomes twice that plus 10; otherwise it returns to the Start height.
        /// For example, with a Start height of 40, a height of 85 becomes 90 and a height of 60
        /// becomes 40.
        /// </summary>
        private void UpdateHeaderSize()
        {
            if (HeaderContainer.height >= m_originalHeight * 2)
            {
                HeaderContainer.height = (m_originalHeight * 2) + 10;
            }
            else
            {
                HeaderContainer.height = m_originalHeight;
            }
        }

        private int m_originalHeight;
    }
}
