/*
 * View of the support screen. It holds a back button, a table (m_vBox) with an alignment target, a
 * prefab path string and the UIScreen it belongs to. It has handlers for the screen's activation
 * and exit, for enable, disable and destroy, and for the back button.
 */
using UnityEngine;

using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.SupportScreen
{
	public class SupportScreenView : MonoBehaviour
	{

        #region inscpector variables
        [SerializeField]
        private UIButton m_backButton;

        [SerializeField]
        private Transform m_alignTarget;

        [SerializeField]
        private UITable m_vBox;

        [SerializeField]
        private string m_prefabPath;
        #endregion

        private UIScreen m_screen;

        #region view methods
        private void Awake()
        {

        }

		private void OnScreenExit()
		{

		}

        private void OnScreenActivate()
        {

        }

        private void OnEnable()
        {

        }

        private void OnDisable()
        {

        }
        
        private void OnDestroy()
        {
        }
        #endregion
        
        #region callbacks
        private void OnBackButtonClicked()
        {

        }
        #endregion
    }
}
