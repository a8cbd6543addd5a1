/*
 * Controls the download screen shown while data loads. Open enables every child widget and the
 * image blender and plays the widget tween forward; after that, setting the state drives the
 * screen. LoadingData shows the spinner and the progress label. Closing hides them, plays the
 * tween backward with a one-shot finish handler that disables the widgets and raises
 * OnScreenClosed, and raises the static DownloadScreenClosedEvent with false. StartWaitingForTap
 * shows the tap prompt and switches to WaitForTap, in which a click raises OnTapScreen.
 */
namespace Assets.Scripts.UI
{
    using Assets.Scripts.Database;
    using Assets.Scripts.UI.Ingame.Behaviours;
    using AcierProtocol;
    using Assets.Scripts.UI.Network;
    using Assets.Scripts.UI.Screens;
    using UnityEngine;
    
    public class UIDownloadScreenDetails : UIBaseBehaviour
    {
        public delegate void DownloadScreenClosed(bool fade);
        /// <summary>
        /// Static, so its handlers stay attached independently of any screen instance; the Closing
        /// state raises it with false.
        /// </summary>
        public static DownloadScreenClosed DownloadScreenClosedEvent;

        public enum EState
        {
            None,
            LoadingData,
            LoadingMission,
            WaitForTap,
            Closing,
            Loading,
        }

        public delegate void TapScreen();
        public delegate void ScreenClosed();
        
        [SerializeField]
        private GameObject m_progressSpinner;

        [SerializeField]
        private UILabel m_progressLabel;

        [SerializeField]
        private UILabel m_legalLabel;
        
        [SerializeField]
        private UILabel m_privacyLabel;

        [SerializeField]
        private BlendImagesInDownloadScreen m_BlendImagesComponent;
        
        [SerializeField]
        private TweenAlpha m_downloadWidgetTween;
        
        private EState m_currentState;

        /// <summary>
        /// Raised by OnClick, and only in the WaitForTap state.
        /// </summary>
        public TapScreen OnTapScreen;
        public ScreenClosed OnScreenClosed;

        /// <summary>
        /// The value is stored before UpdateState runs, so the switch acts on the new state.
        /// </summary>
        public EState CurrentState { set { m_currentState = value; UpdateState(); } }

        /// <summary>The download screen shown now.</summary>
        public static UIDownloadScreenDetails g_instance;

        /// <summary>The "tap to start" prompt, shown once the loading is done.</summary>
        public GameObject m_TapToStart;

        /// <summary>How the loading went.</summary>
        public Assets.Scripts.Network.Error.ErrorState m_loadingState;

        /// <summary>The error the loading met, if any.</summary>
        public Assets.Scripts.Network.Error.ErrorState ErrorState { get; set; }

        /// <summary>The screen's state.</summary>
        public EState State
        {
            get { return m_currentState; }
            set { CurrentState = value; }
        }

        /// <summary>The text of the loading's progress.</summary>
        public string ProgressString
        {
            // Shares the label with LoadingProgress, so whichever is written last is shown.
            set { m_progressLabel.text = value; }
        }

        /// <summary>The loading's progress, in percent.</summary>
        public int LoadingProgress
        {
            // For example, 42 shows "42%"; the value is not clamped.
            set { m_progressLabel.text = value + "%"; }
        }

        /// <summary>The loading is done: the screen waits for a tap.</summary>
        public void StartWaitingForTap()
        {
            // The tap prompt is optional; without it only the state changes.
            if (m_TapToStart != null)
            {
                m_TapToStart.SetActive(true);
            }
            CurrentState = EState.WaitForTap;
        }

        /// <summary>The screen no longer waits for a tap.</summary>
        public void StopWaitingForTap()
        {
            // Leaves the state unchanged, so a click still raises OnTapScreen until the state
            // moves on.
            if (m_TapToStart != null)
            {
                m_TapToStart.SetActive(false);
            }
        }

        /// <summary>The screen fades out, then closes.</summary>
        public void FadeOut()
        {
            CurrentState = EState.Closing;
        }

        /// <summary>
        /// The last screen to wake becomes g_instance; nothing here clears it.
        /// </summary>
        void Awake()
        {
            g_instance = this;
        }

        public void Open()
        {
            SetWidgetsEnabled(true);
            m_downloadWidgetTween.Play(true);
        }
        
        /// <summary>
        /// Unlike the Closing state, this hides the progress and plays the tween backward without
        /// adding the finish handler or raising the closed event.
        /// </summary>
        public void Close()
        {
            m_progressLabel.enabled = false;
            m_progressSpinner.SetActive(false);
            m_downloadWidgetTween.Play(false);
        }
        
        /// <summary>
        /// Opens the terms of service address from Settings with Application.OpenURL.
        /// </summary>
        public void OnTOSTapped()
        {
            Application.OpenURL(Settings.TOS_URL);
        }

        /// <summary>
        /// Taps in any state other than WaitForTap are ignored.
        /// </summary>
        private void OnClick()
        {
            if (m_currentState == EState.WaitForTap)
            {
                if (OnTapScreen != null)
                {
                    OnTapScreen();
                }
            }
        }

        private void OnOpenTweenFinished()
        {
        }

        /// <summary>
        /// Runs once for each Closing, because the handler is added as one-shot.
        /// </summary>
        private void OnCloseTweenFinished()
        {
            SetWidgetsEnabled(false);
            if (OnScreenClosed != null)
            {
                OnScreenClosed();
            }
        }
        
        private void UpdateState()
        {
            switch (m_currentState)
            {
                case EState.LoadingData:
                {
                    m_progressSpinner.SetActive(true);
                    m_progressLabel.enabled = true;
                    break;
                }
                case EState.LoadingMission:
                {
                    break;
                }
                case EState.WaitForTap:
                {
                    break;
                }
                case EState.Closing:
                {
                    HideProgress();
                    m_downloadWidgetTween.enabled = true;
                    // The one-shot flag removes this handler after it fires, so repeated closings
                    // do not pile up handlers.
                    EventDelegate.Add(m_downloadWidgetTween.onFinished, OnCloseTweenFinished, true);
                    m_downloadWidgetTween.Play(false);
                    if (DownloadScreenClosedEvent != null)
                    {
                        DownloadScreenClosedEvent(false);
                    }
                    break;
                }
            }
        }

        // note: shows or hides the screen's widgets (the images, the progress and the legal texts)
        private void SetWidgetsEnabled(bool _enabled)
        {
            // Passing true includes inactive children, so widgets under hidden objects are
            // switched as well.
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
            {
                widget.enabled = _enabled;
            }
            if (m_BlendImagesComponent != null)
            {
                m_BlendImagesComponent.gameObject.SetActive(_enabled);
            }
        }

        private void HideProgress()
        {
            m_progressLabel.enabled = false;
            m_progressSpinner.SetActive(false);
        }
    }
}
