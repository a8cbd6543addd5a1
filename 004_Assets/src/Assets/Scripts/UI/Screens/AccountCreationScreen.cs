#region Usings

using System;
using System.Text.RegularExpressions;
using AcierProtocol;
using Assets.Scripts.Misc;
using Assets.Scripts.Mission.Camera;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils;
using SharedBaseLib;
using UnityEngine;

#endregion

namespace Assets.Scripts.UI.Screens
{
    [RequireComponent(typeof(UplayManager))]
    public partial class AccountCreationScreen : MonoBehaviour
    {
        #region Fields

        private const int HeaderTextAnchorWhenButtonShown = 290;
        private const int HeaderTextAnchorWhenButtonHidden = 40;

        [SerializeField] private UIWidget m_legalAgreementContainer;

        [SerializeField] private UIToggle m_createOrLoginColliderToggle;
        [SerializeField] private UIToggle m_createColliderToggle;
        [SerializeField] private UIToggle m_loginColliderToggle;
        [SerializeField] private UIToggle m_createConfirmColliderToggle;

        [SerializeField] private GameObject m_backButton;

        [SerializeField] private UIWidget m_onFakeOnScreenKeyboard;

        [SerializeField] private UIAlignmentBox m_createProfileUsingContainer;
        [SerializeField] private UIWidget m_createProfileUsingTextContainer;
        [SerializeField] private UIWidget m_createProfileUsingFacebook;
        [SerializeField] private UIWidget m_createProfileUsingUplay;

        [SerializeField] private SubScreen m_subScreenCreateOrLogin;
        [SerializeField] private SubScreen m_subScreenCreate;
        [SerializeField] private SubScreen m_subScreenLogin;
        [SerializeField] private SubScreen m_subScreenTypeName;
        [SerializeField] private SubScreen m_subScreenConfirm;

        [SerializeField] private UILocalization m_lblTitle;
        [SerializeField] private UIWidget m_lblTitleWidget;

        [SerializeField] private EShowType m_showType;
        [SerializeField] private UplayManager m_uplayManager;

        private EAccountIntent m_accountIntent;
        private ELoginCreateType m_loginCreateType;
        private string m_userName;

        private TouchScreenKeyboard m_keyboard;
        private string m_oldKeyboardText;

        private readonly ExclusiveSubScreenManager m_subScreenMgr;
        private readonly FacebookManager m_facebookManager;
        private bool m_hasLoginStarted;


        #endregion

        #region Construction

        public AccountCreationScreen()
        {
            m_subScreenMgr = new ExclusiveSubScreenManager();
            m_facebookManager = FacebookManager.Instance;
        }

        #endregion

        #region Unity methods

        private void Awake()
        {
            m_uplayManager = gameObject.GetComponent<UplayManager>();

            SetShowType(EShowType.CreateOrLogin, true);

            AwakeUplay();
        }

        private void OnEnable()
        {
            InputManagerInstanceManager.SuppressInput = false;
            EventDispatcher.Instance.InputManager.AddListener<BackKeyButtonEvent>(OnBackClick);
        }

        private void OnDisable()
        {
            EventDispatcher.Instance.InputManager.RemoveListener<BackKeyButtonEvent>(OnBackClick);
        }

        private void Update()
        {
            UpdateFacebook();
            UpdateUplay();
        }

        #endregion

        #region Private methods

        [ContextMenu("SetShowType")]
        private void SetShowTypeFromInspector()
        {
            SetShowType(m_showType, true);
        }

        private void SetShowType(EShowType _showType)
        {
            SetShowType(_showType, false);
        }

        private void SetShowType(EShowType _showType, bool _instantCamera)
        {
            if (_showType == EShowType.CreateOrLogin)
            {
                CameraController.Instance.LastViewZoomedIn = false;
                var activeToggles = m_subScreenCreateOrLogin.gameObject.GetComponentsInChildren<UIToggle>();
                for (int i = 0; i < activeToggles.Length; i++) activeToggles[i].value = false;
            }
            else if (_showType == EShowType.Create)
            {
                CameraController.Instance.LastViewZoomedIn = true;
                m_createColliderToggle.value = true;
                m_createOrLoginColliderToggle.value = false;
                m_loginColliderToggle.value = false;
                m_createConfirmColliderToggle.value = false;
            }
            else if (_showType == EShowType.Login)
            {
                CameraController.Instance.LastViewZoomedIn = true;
                m_loginColliderToggle.value = true;
                m_createOrLoginColliderToggle.value = false;
                m_createColliderToggle.value = false;
                m_createConfirmColliderToggle.value = false;
            }
            else if (_showType == EShowType.TypeName)
            {
                m_uplayManager.ShowInterface();
            }
            else if (_showType == EShowType.Confirm)
            {
                m_createConfirmColliderToggle.value = true;
                m_createOrLoginColliderToggle.value = false;
                m_createColliderToggle.value = false;
                m_loginColliderToggle.value = false;
            }

            SetBackButtonVisibilityAccordingToShowType(_showType);

            if (_instantCamera)
                m_subScreenMgr.TransitionToSubScreen(_showType.ToString(), true);
            else
                m_subScreenMgr.TransitionToSubScreen(_showType.ToString(), false);
        }

        private void SetBackButtonVisibilityAccordingToShowType(EShowType _showType)
        {
            m_backButton.SetActive(_showType != EShowType.CreateOrLogin);
            m_legalAgreementContainer.gameObject.SetActive(_showType != EShowType.TypeName);
        }

        private void ShowConfirmPlayerCardDialog()
        {
            var confirmPopup =
                PopupUtils.CreatePopupMessage(9334, StringToLocalizedStringIdHelper.convert("Confirmation"),
                    StringToLocalizedStringIdHelper.convert("You typed '" + m_userName + "', correct?"));
            PopupUtils.AddCloseButton(confirmPopup, StringTableId.Cancel, OnRetypeFaultyNameClicked);
            PopupUtils.AddButton(confirmPopup, StringTableId.Ok,
                (_o) =>
                {
                    UserProxy.SetPlayerName(m_userName, EndSetPlayerName);

                    InputManagerInstanceManager.SuppressInput = true;
                });
        }

        private void OnScreenKeyboardDone(string _text)
        {
            m_keyboard.active = false;
            m_keyboard = null;

            m_userName = _text;

            if (!_text.IsNullOrEmpty())
            {
                _text = _text.Trim();
                _text = Regex.Replace(_text, @"\s+", " ");
                m_userName = _text;
            }


            if (!_text.IsNullOrEmpty())
            {
                ShowConfirmPlayerCardDialog();
            }
        }

        private void OnScreenKeyboardCanceled(string _enteredText)
        {
            SetShowType(EShowType.Create);
            m_keyboard = null;
        }

        private void EndSetPlayerName(IAsyncResult _result)
        {
            var asyncRequest = _result.AsyncState as AsyncRequest;
            if (asyncRequest != null && asyncRequest.State == AsyncRequest.EState.Completed)
            {
                InputManagerInstanceManager.SuppressInput = false;

                if (asyncRequest.Error == ErrorCode.NoError)
                {
                    SendAccountCreatedBiEvent();
                    EventDispatcher.Instance.LoginScreenEvents.DispatchEvent(
                        LoginScreenEvents.EEvent.LoginSplashDismiss);
                    EventDispatcher.Instance.LoginScreenEvents.DispatchEvent(LoginScreenEvents.EEvent.TransitionToHome);
                }
                else
                    HandleFaultyName(asyncRequest.Error, m_userName);
            }
        }

        private void HandleFaultyName(ErrorCode _error, string _name)
        {
            var errormessageFormat = StringTableId.InvalidName;

            switch (_error)
            {
                case ErrorCode.StartWithUnderscore:
                    errormessageFormat = StringTableId.InvalidNameUnderscoreStart;
                    break;
                case ErrorCode.UnicreateErrorBase:
                    errormessageFormat = StringTableId.NameInvalidCharacter;
                    break;
                case ErrorCode.EnderrorNotAvailable:
                    errormessageFormat = StringTableId.NameNotAvailable;
                    break;
                case ErrorCode.StartWithNumber:
                    errormessageFormat = StringTableId.InvalidNameNumberStart;
                    break;
                case ErrorCode.INVALID_PROFILENAME_TOO_LONG:
                    errormessageFormat = StringTableId.InvalidNameTooLong;
                    break;
                default:
                    break;
            }

            var errorMessagePopup = PopupUtils.CreatePopupMessage(
                998,
                StringTableId.InvalidName,
                errormessageFormat, _name);

            PopupUtils.AddButton(errorMessagePopup, StringTableId.Ok, OnRetypeFaultyNameClicked);
        }

        private void OnRetypeFaultyNameClicked(object _name)
        {
            SetShowType(EShowType.Create);
        }

        private void HandleLoggedInToExistingAccount()
        {
            switch (m_loginCreateType)
            {
                case ELoginCreateType.Facebook:
                    LoginWithFacebook();
                    break;
                case ELoginCreateType.Uplay:
                    LoginUplay();
                    break;
            }
        }

        #endregion

        #region Click handlers

        public void OnShowCreateAccountContainer()
        {
            m_accountIntent = EAccountIntent.Create;
            SetShowType(EShowType.Create);
        }

        public void OnShowLoginToExistingAccountContainer()
        {
            m_accountIntent = EAccountIntent.Login;
            SetShowType(EShowType.Login);
        }

        public void OnBackClick()
        {
            SetShowType(EShowType.CreateOrLogin);
            m_hasLoginStarted = false;
        }

        public void OnCreateAccountClick()
        {
            OpenKeyboard(string.Empty);
        }

        private void OpenKeyboard(string _name)
        {
            KeyboardUtils.KeyboardType keyType = KeyboardUtils.KeyboardType.Alphabetic;

#if UNITY_IOS
        // alphabetic fails on ios! hmpf!
        keyType = KeyboardUtils.KeyboardType.URL;
#endif

            m_keyboard = KeyboardUtils.Open(
                OnScreenKeyboardDone,
                OnScreenKeyboardCanceled,
                StringTableId.CreateAccountScreenWritePlayerCard,
                _name,
                18,
                false, false, null, StringTableId.CreateAccountScreenPlayerCardTitle
                , keyType);

            //if maninput loop enabled and overlay button it will macro move, so it's not allowed
            CameraController.Instance.OffsetManualInputLoopEnabled = false;
        }

        public void OnCreateAccountUplayClick()
        {
            m_loginCreateType = ELoginCreateType.Uplay;
            ShowLoadingUplayOverlay();
        }

        public void OnCreateAccountFacebookClick()
        {
            m_loginCreateType = ELoginCreateType.Facebook;
            ShowLoadingInitOverlay();
        }

        public void OnLoginUplayClick()
        {
            m_loginCreateType = ELoginCreateType.Uplay;
            ShowLoadingUplayOverlay();
        }

        public void OnLoginFacebookClick()
        {
            m_loginCreateType = ELoginCreateType.Facebook;
            ShowLoadingInitOverlay();
        }

        public void OnCreateNewConfirmClick()
        {
            OnCreateAccountClick();
        }

        public void OnCreateNewCancelClick()
        {
            m_hasLoginStarted = true;
            switch (m_loginCreateType)
            {
                case ELoginCreateType.Facebook:
                    LoginWithFacebook();
                    break;
                case ELoginCreateType.Uplay:
                    LoginUplay();
                    break;
            }
        }

        public void OnScreenKeyboardFakeDone()
        {
            m_keyboard.active = false;
            m_keyboard = null;
        }

        public void OnPrivacyPolicyClick()
        {
            Application.OpenURL(Constants.GetPrivacyPolicyUrl());
        }

        #endregion

        #region Facebook

        private void ShowLoadingInitOverlay()
        {
            UIScreenManager.Instance.GetUIUtilityScreen.ShowWait(_waitText: StringTableId.FacebookLoading,
                _fnOnButtonPress: null);
        }

        private void ShowLoadingLogin()
        {
            UIScreenManager.Instance.GetUIUtilityScreen.ShowWait(_waitText: StringTableId.FacebookLogin,
                _fnOnButtonPress: null);
        }

        private void ShowLoadingFetchingUser()
        {
            UIScreenManager.Instance.GetUIUtilityScreen.ShowWait(_waitText: StringTableId.FacebookFetchingUser,
                _fnOnButtonPress: null);
        }

        private void ShowLoadingFetchingFacebookName()
        {
            UIScreenManager.Instance.GetUIUtilityScreen.ShowWait(_waitText: StringTableId.FacebookFetchingName,
                _fnOnButtonPress: null);
        }

        private void ShowLoadingUplayOverlay()
        {
            UIScreenManager.Instance.GetUIUtilityScreen.ShowWait(_waitText: StringTableId.UplayLoading,
                _fnOnButtonPress: null);
        }

        private void HideLoadingOverlay()
        {
            UIScreenManager.Instance.GetUIUtilityScreen.HideWait();
        }

        private void LoginWithFacebook()
        {
            bool isFacebookInitialized = m_facebookManager.Initialized;
            if (isFacebookInitialized == false)
                BeginFacebookInitAndLogin();
            else
                BeginFacebookLogin();
        }

        private void BeginFacebookInitAndLogin()
        {
            ShowLoadingInitOverlay();
            m_facebookManager.BeginInit(OnFacebookInitCallback);
        }

        private void BeginFacebookLogin()
        {
            m_facebookManager.BeginLogin(OnFacebookLoginCallback);
            ShowLoadingLogin();
        }

        private void OnFacebookLoginSuccess()
        {
            HideLoadingOverlay();
            ShowLoadingFetchingUser();
            m_facebookManager.BeginGetUserName(OnFacebookGetUserNameCallback);
        }

        private void UpdateFacebook()
        {
            m_facebookManager.Update();
        }

        private void BeginFetchFacebookUser(string _token)
        {
            Logger.LogWarning("BeginFetchFacebookUser()");

            //server call, check if account exists, create if not and login
            UserProxy.StartFacebookLogin(_token, EndFetchFacebookUser);
        }

        private void EndFetchFacebookUser(IAsyncResult _response)
        {
            var asyncRequest = _response.AsyncState as AsyncRequest;
            if (asyncRequest != null && asyncRequest.State == AsyncRequest.EState.Completed)
            {
                if (asyncRequest.Error == ErrorCode.NoError)
                {
                    string userName = UserProxy.GetPlayerName();

                    if (userName.IsNullOrEmpty())
                    {
                        HideLoadingOverlay();
                        SetShowType(EShowType.TypeName);
                        OpenKeyboard(m_facebookManager.FacebookUserName);
                    }
                    else
                    {
                        HideLoadingOverlay();
                        SendAccountCreatedBiEvent();
                        LoginScreen.CurrentLoginScreen.TransitionToLoggedInState();
                    }
                }
                else
                {
                    HideLoadingOverlay();
                    HandleFacebookStatus(asyncRequest.FacebookStatus);
                }
            }
        }

        private void HandleFacebookStatus(EFBStatus _status)
        {
            switch (_status)
            {
                case EFBStatus.EAlreadyHasAccount:
                    HandleLoggedInToExistingAccount();
                    break;
                default:
                    m_facebookManager.OnFacebookStatus(_status);
                    break;
            }
        }

        #region Native callbacks

        private void OnFacebookMessageCodeCallback(bool _success, int _state, int _msgcode)
        {
            MessageCodeResult(_success, _state, _msgcode);
        }

        private void OnFacebookInitCallback(bool _success, int _msgcode)
        {
            if (m_facebookManager.Initialized)
            {
                m_hasLoginStarted = true;
                BeginFacebookLogin();
            }
            else
            {
                HideLoadingOverlay();
                OnFacebookMessageCodeCallback(_success, 0, _msgcode);
            }
        }

        private void OnFacebookLoginCallback(bool _success, int _msgcode)
        {
            if (m_facebookManager.IsSessionOpen)
            {
                OnFacebookLoginSuccess();
            }
            else
            {
                HideLoadingOverlay();
                OnFacebookMessageCodeCallback(_success, 2, 1276898621);
            }
        }

        private void OnFacebookGetUserNameCallback(bool _success, int _msgcode)
        {
            if (m_facebookManager.IsSessionOpen)
            {
                BeginFetchFacebookUser(m_facebookManager.FacebookToken);
            }
            else
            {
                HideLoadingOverlay();
                OnFacebookMessageCodeCallback(_success, 3, _msgcode);
            }
        }

        #endregion Native callbacks

        #endregion Facebook

        #region Uplay

        private void AwakeUplay()
        {
            m_uplayManager.OnMessageCode += MessageCodeResult;
            m_uplayManager.OnStartUplayCompletedEvent += OnStartUplayCallback;
            m_uplayManager.OnLoginCompletedEvent += OnLoginUplayCallback;
            m_uplayManager.OnVisibilityChanged += OnUplayVisibilityChangeCallback;
        }

        private void LoginUplay()
        {
            m_uplayManager.BeginLoginUplay();
        }

        private void MessageCodeResult(bool _success, int _state, int _msgcode)
        {
            RegisterLoginAttemptResult((ulong)_msgcode);
        }

        private void OnStartUplayCallback(bool _success, int _msgcode)
        {
            MessageCodeResult(_success, 0, _msgcode);
        }

        private void OnLoginUplayCallback(bool _success, int _msgcode)
        {
            if (m_uplayManager.IsLogged)
                OnUplayLoginSuccess();
            else
                OnUplayLoginFailed();
        }

        private void OnUplayVisibilityChangeCallback(bool _visible, bool _success, int _msgcode)
        {
            if (!_visible && !_success && !m_hasLoginStarted)
                UplayShowKeyboard();
        }

        private void OnUplayLoginSuccess()
        {
            HideLoadingOverlay();
            if (UserProxy.GetPlayerName().IsNullOrEmpty())
            {
                SetShowType(EShowType.TypeName);
                OpenKeyboard(m_uplayManager.Login);
            }
            else
            {
                SendAccountCreatedBiEvent();
                LoginScreen.CurrentLoginScreen.TransitionToLoggedInState();
            }
        }

        private void OnUplayLoginFailed()
        {
            HideLoadingOverlay();
            ShowFatalErrorPopup();
        }

        private void UplayShowKeyboard()
        {
            if (m_hasLoginStarted)
            {
                SetShowType(EShowType.TypeName);
                m_hasLoginStarted = false;
            }

            OpenKeyboard(string.Empty);
            HideLoadingOverlay();
        }

        private void UpdateUplay()
        {
            m_uplayManager.Update();
        }

        #endregion

        #region Nested type: EAccountIntent

        private enum EAccountIntent
        {
            Create,
            Login
        }

        #endregion

        #region Nested type: ELoginCreateType

        private enum ELoginCreateType
        {
            Default,
            Facebook,
            Uplay
        }

        #endregion

        #region Nested type: EShowType

        private enum EShowType
        {
            CreateOrLogin = 1,
            Create = 0,
            Login = 2,
            TypeName = 3,
            Confirm = 4
        }

        #endregion
    }
}
