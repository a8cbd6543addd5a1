/*
 * Runs a loading screen as a lazily created singleton whose view object is built on Open and
 * destroyed when its fade-out ends. Open loads the view and schedules OpenNow on the scheduler's
 * UI budget. OpenNow resets the view to its loading look and subscribes to SceneLoader progress
 * and steps and to mission state changes. When SceneLoader reports AllDone while the screen is
 * Open, the screen waits for a tap, or closes at once after the AnimusFullyLoaded step, and then
 * fades out. The view's closed callback returns the state to Hide and releases any recorded load
 * operation.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using Assets.Scripts.Network;
using Assets.Scripts.Network.Error;
using Assets.Scripts.Network.Model;
using Assets.Scripts.UI.Ingame.Helpers;
using SolraDor.Messenger;
using UnityEngine;
using LORNEREX.Serialization;
using AcierProtocol;
using Assets.Scripts.UI.Helpers;
using Assets.Scripts.UI.Ingame.Implementation;
using Assets.Scripts.UI.Network;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Types;
using AssetBundleData;
using SharedBaseLib.Core;
using SharedBaseLib.System.Cache;
using Assets.Scripts.Audio;

namespace Assets.Scripts.Mission.UI
{
    public partial class UIDownloadScreen : UIBase
    {
        // The root game object of the screen and its view
        private GameObject m_downloadScreenObject = null;

        /// <summary>
        /// Set by every Open and cleared by OpenNow, so the view reset in OpenNow happens once per
        /// Open even if OpenNow runs more than once.
        /// </summary>
        private bool m_openAfterLoaded;

        // Different screen states
        public enum EState
        {
            Hide = 0,
            Open,
            WaitForTap,
            FadeOut,
        };

        private Assets.Scripts.UI.UIDownloadScreenDetails m_screenDetails;

        private AsyncOperation m_loadDownloadScreenOperation;
        
        public List<BlendImagesInDownloadScreen.ImagePackage> imagePackageList;

        /// <summary>
        /// Set by the AnimusFullyLoaded step and cleared by Init; while it is set, WaitForTap
        /// closes the screen at once instead of waiting for a tap.
        /// </summary>
        private bool m_isAnimus = false;
        private static UIDownloadScreen s_instance;
        private string m_progressString;
        private ErrorState m_errorState;
        public bool ImageLoadingDone { set; private get; }

        public static UIDownloadScreen Instance
        {
            private set { }
            get
            {
                // The instance is created on first access, and every later access returns that
                // same one.
                if ( s_instance == null )
                {
                    return s_instance = new UIDownloadScreen();
                }
                else{
                    return s_instance;  
                }
            }
        }
        
        public EState State { private set;  get; }
        /// <summary>
        /// The value always lands in m_progressString, but it reaches the view only while one
        /// exists; after OnScreenClosed the text is only stored.
        /// </summary>
        public String ProgressString
        {
            set
            {
                m_progressString = value;

                if (m_screenDetails != null)
                {
                    m_screenDetails.ProgressString = value;
                }
            }
        }

        /// <summary>
        /// Entered from OnSceneLoaderStep on AllDone; m_screenDetails must exist here because it is
        /// used without a null check.
        /// </summary>
        public void WaitForTap() {
            State = EState.WaitForTap;

            m_screenDetails.StartWaitingForTap();

            // After an AnimusFullyLoaded step no tap is awaited: the screen goes straight to
            // OnTapScreen and fades out, and the loaded sound is not played.
            if(m_isAnimus)
            {
                OnTapScreen();
            }
            else
            {
                PlayLoadedSound();
            }
        }


        public override void UpdateFrame(float _deltaTime)
        {
        }

        public override void SetVisible(bool _value)
        {
            // do not change visibility of this widget
            // for real switching on/off the widget use ShowWidget()
        }

        public override void OnMissionLoaded()
        {
        }
        
        public override void OnMissionUnloaded()
        {
        }

        /// <summary>
        /// Inits and opens the download screen 
        /// </summary>
        public void Open()
        {
            if (m_screenDetails == null)
            { 
                State = EState.Hide;
                GameScheduler.Instance.AddOnce(OpenNow,TimeBudgetManager.EType.UI);
            }

            // The flag is set before OpenNow can run, because OpenNow only resets the view when it
            // finds this flag set.
            m_openAfterLoaded = true;

            if (m_screenDetails == null)
            {
                // The view object is loaded first because its details component is looked up
                // inside it; without details, OpenNow skips the reset and Close and WaitForTap
                // have nothing to act on.
                LoadDownloadScreenObject();
                m_screenDetails = UIGameObject.InitChild<Assets.Scripts.UI.UIDownloadScreenDetails>(m_downloadScreenObject);
            }
            
            State = EState.Hide;
            GameScheduler.Instance.AddOnce(OpenNow,TimeBudgetManager.EType.UI);
            // Menu music starts unless a download-screen loop is already playing; a playing loop
            // is replaced only when its name is not "CharacterSelect". Example: with
            // "CharacterSelect" playing the music is left alone, and with any other loop playing
            // the menu music starts.
            if (!AudioManager.Instance.IsPlayingDownloadScreenloop())
            {
                AudioManager.Instance.PlayMenuMusic();
            }
                else
            {
                if (AudioManager.Instance.GetCurrentLoadScreenLoop()!="CharacterSelect")
                    AudioManager.Instance.PlayMenuMusic();
            }
        }
        
        private void OnSceneLoaderProgress(Int32 _progress)
        {
            if (m_screenDetails != null)
            {
                m_screenDetails.LoadingProgress = _progress;    
            }
        }
        
        private void OnSceneLoaderStep(SceneLoader.ELoadingStep _step)
        {
            switch (_step)
            {
                case SceneLoader.ELoadingStep.AssetBundle:
                    break;
                case SceneLoader.ELoadingStep.AnimusFullyLoaded:
                    m_isAnimus = true;
                    break;
                case SceneLoader.ELoadingStep.AllDone:
                    // AllDone only advances a screen that is in the Open state; arriving while the
                    // screen is hidden or fading out, it is ignored.
                    if (State == EState.Open)
                    {
                        WaitForTap();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the Paused state matters here: a pause closes the preload screen.
        /// </summary>
        private void OnMissionStateChanged(global::Mission.EMissionState _state)
        {
            switch (_state)
            {
                case global::Mission.EMissionState.Paused:
                    ClosePreloadScreen();
                    break;
            }
        }

        /// <summary>
        /// The value is stored even when there is no view, but the preload screen is closed and the
        /// view updated only while a view exists.
        /// </summary>
        public ErrorState ErrorState
        {
            set
            {
                m_errorState = value;

                if ( m_screenDetails != null )
                {
                    // As soon error was found close preload screen
                    ClosePreloadScreen();

                    m_screenDetails.ErrorState = value;
                }
            }
        }

        public void ShowWidget(Assets.Scripts.UI.UIDownloadScreenDetails.EState state)
        {
            m_screenDetails.State = state;
        }

        /// <summary>
        /// The state becomes Open even when no view exists, so a later AllDone step would still
        /// call WaitForTap; the reset and subscriptions below need both the view and the pending
        /// flag from Open.
        /// </summary>
        private void OpenNow()
        {
            State = EState.Open;

            if (m_screenDetails != null && m_openAfterLoaded)
            {
                m_openAfterLoaded = false;
                m_screenDetails.m_loadingState = ErrorState.Success;
                m_screenDetails.ErrorState = ErrorState.Success;
                m_screenDetails.ProgressString = "Loading Assets";
                m_screenDetails.State = Assets.Scripts.UI.UIDownloadScreenDetails.EState.Loading;
                m_screenDetails.m_TapToStart.SetActive(false);
                // Init runs after the view is reset, so the tap and closed callbacks are set on
                // the current view object.
                Update();
                Init();
                ImageLoadingDone = false;
            }
        }

        public void Close()
        {
            // Close only acts from WaitForTap or Open; once the screen is in FadeOut, further
            // calls are ignored until OpenNow sets Open again.
            if (m_screenDetails != null && 
                (State == EState.WaitForTap || State == EState.Open) )
            {
                State = EState.FadeOut;

                m_screenDetails.StopWaitingForTap();
                // The fade is started through the details type's static g_instance, not through
                // m_screenDetails.
                Assets.Scripts.UI.UIDownloadScreenDetails.g_instance.FadeOut();
            }
        }
        
        /// <summary>
        /// Set as the view's tap callback by Init, and also called directly by WaitForTap.
        /// </summary>
        private void OnTapScreen()
        {
            ClosePreloadScreen();

            Close();
        }

        private void OnScreenClosed()
        {
            State = EState.Hide;
            // we don't set the screen state to invisible but rather delete it as that screen does not fit into any proper layout
            // the lifetime of this screen is therefore encapsulated here
            DestroyImmediate(m_screenDetails.gameObject);
            m_screenDetails = null;

            // The asset sweep and the ResourceManager release only run when a load operation was
            // recorded, and the field is cleared so a second close does not release it again.
            if ( m_loadDownloadScreenOperation != null )
            {
                UnityEngine.Resources.UnloadUnusedAssets();
                ResourceManager.Instance.Unload(m_loadDownloadScreenOperation, "UIDownloadScreen");
                m_loadDownloadScreenOperation = null;
            }
        }

        /// <summary>
        /// Each handler is removed before it is added, so repeated Opens leave exactly one
        /// subscription per event; the view callbacks are reassigned because each Open can use a
        /// freshly created view.
        /// </summary>
        private void Init()
        {
            m_isAnimus = false;
            SceneLoader.Instance.OnProgress -= OnSceneLoaderProgress;
            SceneLoader.Instance.OnProgress += OnSceneLoaderProgress;
            SceneLoader.Instance.OnStep -= OnSceneLoaderStep;
            SceneLoader.Instance.OnStep += OnSceneLoaderStep;
            MissionManager.Instance.OnMissionStateChanged -= OnMissionStateChanged;
            MissionManager.Instance.OnMissionStateChanged += OnMissionStateChanged;
            m_screenDetails.OnTapScreen = OnTapScreen;
            m_screenDetails.OnScreenClosed = OnScreenClosed;
        }
        
        private void ClearScene()
        {
            // GetComponentsInChildren also returns this component, hence the check below, which
            // keeps this object while destroying the game object of every other UIBase beneath it.
            UIBase[] childWidgets = GetComponentsInChildren<UIBase>();

            foreach (UIBase widget in childWidgets)
            {
                if (this != widget)
                {
                    DestroyImmediate(widget.gameObject);
                }
            }
        }
    }
}
