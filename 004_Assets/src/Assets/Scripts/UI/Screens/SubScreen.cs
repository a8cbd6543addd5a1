/*
 * Describes a hub sub screen's show and hide animation: four tween lists for show, reverse show,
 * hide and reverse hide, a camera move, and a list of objects to ignore on iOS. Show, ReverseShow,
 * Hide and ReverseHide are public and can also be run from the component's context menu in the
 * editor.
 */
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

        /// <summary>How the hub camera moves when the sub screen shows.</summary>
        [System.Serializable]
        public class CameraAnimationData
        {
            public CameraMenuManager.EType Type;
            public float Time;
            public float Delay;
            public bool Reverse;
            /// <summary>
            /// New instances start with easeInOutQuad until the inspector changes it.
            /// </summary>
            public iTween.EaseType EaseType = iTween.EaseType.easeInOutQuad;
        }

        [SerializeField]
        private CameraAnimationData m_cameraAnimation = new CameraAnimationData();

        /// <summary>The camera move of the sub screen, to the location of its camera type.</summary>
        public CameraAnimationData CameraAnimation
        {
            get
            {
                // Type is overwritten from m_cameraType on every read, so the Type stored in
                // m_cameraAnimation itself has no effect. The same object is returned, not a copy,
                // so changes a caller makes stick.
                m_cameraAnimation.Type = m_cameraType;
                return m_cameraAnimation;
            }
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
