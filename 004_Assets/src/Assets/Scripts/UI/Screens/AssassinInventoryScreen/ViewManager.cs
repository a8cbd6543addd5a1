using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>The view of the inventory screen over its origin: a panel opens as the current view, and closes back to the origin.</summary>
    public class ViewManager
    {
        /// <summary>
        /// One shared instance, so every panel sees the same current view.
        /// </summary>
        private static readonly ViewManager s_instance = new ViewManager();

        private GameObject m_current;

        public static ViewManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>Shows the view (closing the one shown); the transition and its time are the animation's.</summary>
        public void TransitionToView(UIAlignmentBox _view, string _transition, float _time)
        {
            // Hides the previous view only when a different one opens; reopening the same view
            // keeps it active.
            if (m_current != null && m_current != _view.gameObject)
                NGUITools.SetActive(m_current, false);
            m_current = _view.gameObject;
            NGUITools.SetActive(m_current, true);
        }

        /// <summary>Closes the view shown, back to the origin.</summary>
        public void TransitionToOriginView(string _transition, float _time)
        {
            if (m_current != null)
                NGUITools.SetActive(m_current, false);
            // Cleared so the next TransitionToView has no view to hide.
            m_current = null;
        }
    }
}
