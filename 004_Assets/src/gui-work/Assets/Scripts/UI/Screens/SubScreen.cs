using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.EnvironmentBridge;
using Assets.Scripts.UI.NGUIExtensions.Tweens;

namespace Assets.Scripts.UI.Screens
{
    public class SubScreen : MonoBehaviour
    {
        public void TweenCamera()
        {

        }

        public void InstantCamera()
        {

        }

        [SerializeField]
        private UIWidget m_content;

        [SerializeField]
        private List<BBTargetedTween> m_showTweens;

        [SerializeField]
        private List<BBTargetedTween> m_showReverseTweens;

        [SerializeField]
        private List<BBTargetedTween> m_hideTweens;
        
        [SerializeField]
        private List<BBTargetedTween> m_hideReverseTweens;

	    [SerializeField]
	    private List<GameObject> m_ignoreOnIOS;

	    [SerializeField]
        private CameraMenuManager.EType m_cameraType;

        private bool m_show;
        private bool m_reverse;
        private bool m_isTweening;
        private int m_finishedCount;

	    private void Awake()
		{

		}

		private void OnDestroy()
		{

		}

        #region show stuff
        [ContextMenu("Show")]
        public void Show()
        {

        }

        [ContextMenu("ReverseShow")]
        public void ReverseShow()
        {

        }
        #endregion

        #region hide stuff
        [ContextMenu("Hide")]
        public void Hide()
        {

        }

        [ContextMenu("ReverseHide")]
        public void ReverseHide()
        {

        }
        #endregion

        private void OnFinishedIntermediate()
        {

        }

        private void OnFinishedAll()
        {

        }
    }
}
