/*
 * Holds one statistics tab's labels, tweens and sprite, and turns its own box collider on or off
 * so the tab can or cannot be clicked. A missing collider is logged as an error instead of
 * throwing.
 */
using UnityEngine;

namespace Assets.Scripts.UI.AssassinStatisticsScreen
{
    public class GenericStatisticsTab : MonoBehaviour
    {
        #region Properties

        public UILabel m_statName = null;
        public UIExtendedLabel m_statValue = null;
        public UIExtendedLabel m_statDescription = null;
        public TweenScale m_subContainer = null;
        public TweenAlpha m_Highlight = null;
        public UISprite m_texture = null;

        /// <summary>
        /// This is assigned in the Inspector, and both methods check it for null before use.
        /// </summary>
        [SerializeField]
        private BoxCollider m_boxCollider;

        #endregion

        #region Methods

        public void GetActivated()
        {
            if (m_boxCollider != null)
            {
                m_boxCollider.enabled = true;
            }
            else
            {
                Debug.LogError("No boxCollider");
            }
        }

        public void GetDeactivated()
        {
            if (m_boxCollider != null)
            {
                m_boxCollider.enabled = false;
            }
            else
            {
                Debug.LogError("No boxCollider");
            }
        }

        #endregion
    }
}
