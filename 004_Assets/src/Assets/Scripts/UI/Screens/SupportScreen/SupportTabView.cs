/*
 * One support tab view: heading and description labels, a support button, and an ESupportQueue
 * value set through the write-only Queue property. It has hooks for enable, disable, data refresh
 * and the button click.
 */
using UnityEngine;

using Assets.Scripts.Network.Support;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.Screens.SupportScreen
{
	public class SupportTabView : MonoBehaviour
	{
        #region scene variables
        [SerializeField]
        private UIExtendedLabel m_headingLabel;
        [SerializeField]
        private UIExtendedLabel m_descriptionLabel;
        [SerializeField]
        private UIButton m_supportButton;

        private ESupportQueue m_queue;
        public ESupportQueue Queue
        {
            set
            {

            }
        }
        #endregion

        #region view methods
        void Awake()
        {

        }

        void OnEnable()
        {
        }

        void OnDisable()
        {

        }

		private void UpdateData()
		{
		}
        #endregion

        #region callbacks
        void OnButtonClicked()
		{
		}
        #endregion
    }
}
