/*
 * Subclass of UIInput that keeps a private flag for whether a drag took place. It offers virtual
 * OnDragStart and OnDragEnd hooks that subclasses can override to react when a drag begins or
 * ends.
 */
namespace Assets.Scripts.UI.Interaction
{
    using UnityEngine;
    using Utils.Extensions;

    public class UIDraggedInput : UIInput
    {
        private bool m_wasDrag = false;

        private void OnDisable()
        {

        }

        private void OnDestroy()
        {

        }

        protected override void OnSelect(bool isSelected)
        {

        }

        protected virtual void OnDragStart()
        {

        }

        protected virtual void OnDragEnd()
        {

        }

        private void ClearFlag()
        {

        }
    }
}
