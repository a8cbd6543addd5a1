/*
 * Component holding an icon material and a selected flag, both set through write-only properties,
 * with a private SetIcon reachable only from within the class.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class SelectionIcon : Component
    {
        private IconMaterial m_iconMaterial;
        private bool m_selected;

        public override void OnRegistered()
        {
        }

        #region Properties
        public IconMaterial SelectionIconMaterial
        {
            set
            {
            }
        }

        public bool Selected
        {
            set
            {
            }
        }
        #endregion

        private void SetIcon()
        {
        }
    }
}
