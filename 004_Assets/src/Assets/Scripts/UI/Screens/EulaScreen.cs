/*
 * Runs the user agreement screen. Accept queues an AcceptNewUserAgreement backend command with the
 * agreement index and a popup configuration, and Reject opens the generic popup prepared in Awake.
 * Awake registers the popup texts and handlers, subscribes to the camera menu's start, tween and
 * end events, and hides the object; it shows again when a camera move ends at
 * m_secondCameraPosition. During a move from the main menu to that position, the scroll container
 * slides to y = 0, and during any move to or from it the accept collider is off. Once the
 * application starts quitting, the camera handlers do nothing.
 */
namespace Assets.Scripts.UI.Screens
{
    using System.Collections.Generic;
    using LORNEREX;
    using Assets.Scripts.Database;
    using AcierProtocol;
    using Assets.Scripts.UI.EnvironmentBridge;
    using Assets.Scripts.UI.Network;
    using Assets.Scripts.UI.Screens.Popup;
    using UnityEngine;

    public class EulaScreen : MonoBehaviour
    {
        [SerializeField]
        private UIWidget m_scrollContainer;
        
        [SerializeField]
        private UILabel m_label;
        
        [SerializeField]
        private Collider m_btnRejectCollider;
        
        [SerializeField]
        private Collider m_btnAcceptCollider;
        
        /// <summary>
        /// Camera position at which this screen is shown; every move to or from it switches the
        /// accept collider and visibility.
        /// </summary>
        [SerializeField]
        private CameraMenuManager.EType m_secondCameraPosition;
        
        /// <summary>
        /// Local y from which the scroll container starts when the camera pans in from the main
        /// menu.
        /// </summary>
        [SerializeField]
        private float m_scrollViewOutOfViewDistance;

        #region members
        
        private PopUpConfiguration m_popupConfigurationFirst;
        
        private PopUpConfiguration m_popupConfigurationSecond;

        /// <summary>
        /// Sent as the NewIndex of the accept command.
        /// </summary>
        private int m_userAgreementIndex;

        /// <summary>
        /// Progress of the last camera move that did not go to the second position;
        /// OnRejectFirstPopup replays the scroll position with it.
        /// </summary>
        private float m_cameraTweenProgressOld;
        
        /// <summary>
        /// Set when the application quits; from then on every camera handler returns at once.
        /// </summary>
        private bool m_isQuitting;
        
        #endregion

        #region mono behaviour methods

        private void Awake()
        {
            UIPopup.SetPopupData(_type: EPopup.GenericPopup, _contentType: UIPopup.EContentType.Response, _title: "TERMS_OF_SERVICE_TITLE",
                _msg: "TERMS_OF_SERVICE_CONFIRMATION", _popupResponseHandlers: new List<UIPopup.Button.Action> { OnCancelFirstPopup, OnRejectFirstPopup });

            UIPopup.SetPopupData(EPopup.GenericPopup, UIPopup.EContentType.Response, "LEAVE_GAME",
                "LEAVE_GAME_MSG", new List<UIPopup.Button.Action> { OnCancelSecondPopup, OnRejectSecondPopup });

            CameraMenuManager.OnTypeChangingStart += OnCameraStarted;
            CameraMenuManager.OnTypeChangingEnd += OnCameraEnded;
            CameraMenuManager.OnTypeChanging += OnCameraTweenUpdate;

            // Starts hidden; OnCameraEnded shows the screen when the camera arrives at the second
            // position.
            gameObject.SetActive(false);
        }

        private void OnApplicationQuit()
        {
            m_isQuitting = true;
        }

        /// <summary>
        /// The camera menu events are static, so without these removals they would keep calling
        /// into this destroyed component.
        /// </summary>
        private void OnDestroy()
        {
            CameraMenuManager.OnTypeChangingStart -= OnCameraStarted;
            CameraMenuManager.OnTypeChangingEnd -= OnCameraEnded;
            CameraMenuManager.OnTypeChanging -= OnCameraTweenUpdate;
        }

        #endregion

        /// <summary>
        /// Puts the container at the start of its slide, and for any move to or from the second
        /// position turns the accept collider off so it cannot be pressed mid-move.
        /// </summary>
        private void OnCameraStarted(CameraMenuManager.EType _new, CameraMenuManager.EType _old)
        {
            if (m_isQuitting == true)
            {
                return;
            }

            OnCameraTweenUpdate(_new, _old, 0);

            if (_old == m_secondCameraPosition || _new == m_secondCameraPosition)
            {
                m_btnAcceptCollider.enabled = false;
            }
        }

        /// <summary>
        /// Snaps the container to the end of its slide, turns the collider back on, and shows the
        /// screen only if the camera arrived at the second position, hiding it when the camera
        /// left.
        /// </summary>
        private void OnCameraEnded(CameraMenuManager.EType _new, CameraMenuManager.EType _old)
        {
            if (m_isQuitting == true)
            {
                return;
            }

            OnCameraTweenUpdate(_new, _old, 1);

            if (_old == m_secondCameraPosition || _new == m_secondCameraPosition)
            {
                m_btnAcceptCollider.enabled = true;

                gameObject.SetActive(_new == m_secondCameraPosition);
            }
        }

        /// <summary>
        /// Only a move from the main menu to the second position slides the container: with a
        /// distance of 600 and progress 0.5, y becomes 300. Moves to other positions only store
        /// their progress.
        /// </summary>
        private void OnCameraTweenUpdate(CameraMenuManager.EType _new, CameraMenuManager.EType _old, float _progress)
        {
            if (m_isQuitting == true)
            {
                return;
            }

            // The target keeps the container's x and z and puts y at 0.
            var targetPos = new Vector3(m_scrollContainer.transform.localPosition.x, 0, m_scrollContainer.transform.localPosition.z);

            if (_new == m_secondCameraPosition)
            {
                if (_old == CameraMenuManager.EType.MainMenu)
                {
                    // first panning
                    m_scrollContainer.transform.localPosition = Vector3.Lerp(new Vector3(targetPos.x, m_scrollViewOutOfViewDistance, targetPos.z), targetPos, _progress);
                }
            }
            else
            {
                m_cameraTweenProgressOld = _progress;
            }
        }

        /// <summary>
        /// The popup configuration built here ties its buttons to the first popup's cancel and
        /// reject handlers, and is queued with the command and the current timestamp.
        /// </summary>
        public void OnAccept()
        {
            var param = new BackendCommand.AcceptNewUserAgreementParam
            {
                NewIndex = m_userAgreementIndex
            };

            CreatePopupConfigurationFirst();

            BackendCommandQueue.PutCommand(new BackendCommand(
                EBackendCommandType.AcceptNewUserAgreement,
                BackendCommand.State.Default,
                TimeManager.instance.GetTimestamp(),
                param,
                popupConfiguration: m_popupConfigurationFirst));
        }

        public void OnReject()
        {
            UIPopup.Popup(EPopup.GenericPopup);
        }
        
        private void OnCancelFirstPopup(object _value)
        {
            UIPopup.Reset();
            Popup.PopupManager.ClosePopup(EPopup.GenericPopup);
        }
        
        /// <summary>
        /// Goes back: resets the container with the stored progress, tweens the camera in reverse
        /// to the main menu over 0.25 seconds with no delay and linear easing, pops the current
        /// main screen and closes the popup.
        /// </summary>
        private void OnRejectFirstPopup(object _value)
        {
            OnCameraTweenUpdate(CameraMenuManager.EType.MainMenu, m_secondCameraPosition, m_cameraTweenProgressOld);
            CameraMenuManager.PlayTween(CameraMenuManager.EType.MainMenu, 0.25f, 0, true, iTween.EaseType.linear);
            CommonScreen.Get().MainScreen.ScreenManager.PopScreen(CommonScreen.Get().MainScreen.Screen.ID);
            UIPopup.Reset();
            Popup.PopupManager.ClosePopup(EPopup.GenericPopup);
        }
        
        private void OnCancelSecondPopup(object _value)
        {
            UIPopup.Reset();
            Popup.PopupManager.ClosePopup(EPopup.GenericPopup);
        }
        
        /// <summary>
        /// Confirming the second popup quits the game.
        /// </summary>
        private void OnRejectSecondPopup(object _value)
        {
            Acier.Components.Requests.QuitGame();
        }

        private void CreatePopupConfigurationFirst()
        {
            m_popupConfigurationFirst = new GenericPopupConfiguration("CANCEL", "OK");
            m_popupConfigurationFirst.ButtonPressed += OnCancelFirstPopup;
            m_popupConfigurationFirst.CloseButtonPressed += OnRejectFirstPopup;
        }
        
        private void CreatePopupConfigurationSecond()
        {
            m_popupConfigurationSecond = new GenericPopupConfiguration("CANCEL", "OK");
            m_popupConfigurationSecond.ButtonPressed += OnCancelSecondPopup;
            m_popupConfigurationSecond.CloseButtonPressed += OnRejectSecondPopup;
        }
    }
}
