/*
 * Puts its own widget above the deepest widget under its parent and lifts chosen widgets one step
 * higher. A click on it, through NGUI's OnClick message, runs the m_onFullscreenButtonPressed
 * delegates.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    [RequireComponent(typeof(UIWidget))]
    public class FullscreenBlocker : MonoBehaviour
    {
        [SerializeField]
        private List<UIWidget> m_widgets;

        [SerializeField]
        private int m_depthIncrement;

        private bool m_depthIncremented;

        /// <summary>Called when the player taps the blocker.</summary>
        public List<EventDelegate> m_onFullscreenButtonPressed = new List<EventDelegate>();

        public void SetActive(bool _active)
        {
            gameObject.SetActive(_active);
            // Hiding the blocker drops every registered callback.
            if (!_active)
                m_onFullscreenButtonPressed.Clear();
        }

        private void OnClick()
        {
            EventDelegate.Execute(m_onFullscreenButtonPressed);
        }

        public void SetNonBlocked(List<UIWidget> _widgets)
        {
            // Example: a deepest depth of 40 under the parent gives the blocker 41 and each listed
            // widget 42, even a widget that was higher before.
            GetComponent<UIWidget>().depth = UI.Utils.Extensions.TransformExtensions.GetMaxWidgetDepth(transform.parent) + 1;
            foreach (var widget in _widgets)
                widget.depth = GetComponent<UIWidget>().depth + 1;
        }

        public void AddNonBlocked(List<UIWidget> _widgets)
        {
            // Unlike SetNonBlocked, this only raises depths: a widget already above stays where it
            // is.
            foreach (var widget in _widgets)
                widget.depth = Mathf.Max(GetComponent<UIWidget>().depth + 1, widget.depth);
        }

        public void IncrementDepth()
        {
            // Never lowers the blocker's depth.
            GetComponent<UIWidget>().depth = Mathf.Max(UI.Utils.Extensions.TransformExtensions.GetMaxWidgetDepth(transform.parent) + 1, GetComponent<UIWidget>().depth);
        }

        public void DecrementDepth()
        {
            GetComponent<UIWidget>().depth = 0;
            if (m_depthIncremented)
            {
                m_depthIncremented = false;
            }
        }
    }
}
