using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A point the player interacts at, with its label; the label may be overridden for a while.
    /// </summary>
    public class InteractionPoint : MonoBehaviour
    {
        public string m_label;

        private string m_savedLabel;

        public void SetLabelAlt(string _label)
        {
            if (m_savedLabel == null)
            {
                m_savedLabel = m_label;
            }
            m_label = _label;
        }

        public void RestoreLabel()
        {
            if (m_savedLabel != null)
            {
                m_label = m_savedLabel;
                m_savedLabel = null;
            }
        }
    }
}
