/*
 * Drives the loading screen shown before a mission. UpdateScreen first hides the labels and stops
 * the status color tween, then fills the map name, mission name, description, mission type
 * sprites, an optional logo and the background texture from a MissionDesc and the resource
 * manager. Open activates the object, shows the progress slider and plays Tweener forward; Close
 * hides the completion effect and particles and plays Tweener backward, and OnCloseTweenFinished
 * then hides the slider and raises OnScreenClosed. A click raises OnTapScreen only while the state
 * is WaitForTap, and Update counts real time while the completion animation plays.
 */
namespace Assets.Scripts.UI.LoadingScreen
{
    using AcierProtocol;
    using Assets.Scripts.Database;
    using Assets.Scripts.UI.Ingame.Behaviours;
    using Assets.Scripts.UI.Localization;
    using Assets.Scripts.UI.SocialScreen;
    using UnityEngine;

    public class UILoadingScreenDetails : UIBaseBehaviour
    {
        /// <summary>
        /// Open plays this tween forward and Close plays it backward.
        /// </summary>
        public UITweener Tweener;
        public UITexture BackgroundTexture;
        public UITexture BackgroundTextureBlurred;
        public UILabel MapName;
        public UILabel MissionName;
        public UILabel MissionDescription;
        public UILabel LoadingStatus;
        public TweenAlpha SpinnerTweener;
        /// <summary>
        /// ClearElements rewinds and disables it and UpdateElements enables it again, so the status
        /// color restarts from its first value for each mission.
        /// </summary>
        public TweenColor StatusColorTweener;
        /// <summary>
        /// Written through Progress; Open shows its object and OnCloseTweenFinished hides it.
        /// </summary>
        public UISlider ProgressSlider;
        public UISprite MissionType;
        
        /// <summary>
        /// Gets the sprite named by the mission type's ToTypeString, while MissionType gets the one
        /// from ToTypeIndicatorString.
        /// </summary>
        [SerializeField]
        private UISprite m_missionTypeContainer;

        /// <summary>
        /// Optional: when it is null, Update returns at once, and Close and ResetAnimation leave it
        /// alone.
        /// </summary>
        [SerializeField]
        public Animation m_loadingCompleteEffect;

        [SerializeField]
        public ParticleSystem m_particleSystem;
        
        /// <summary>
        /// Update adds time only while this is true; it turns false once the animation has stopped,
        /// and on ResetAnimation.
        /// </summary>
        private bool m_isPlaying = false;

        /// <summary>
        /// Real time of the last counted Update; the difference to the current realtimeSinceStartup
        /// is what gets added to m_elapsedTime.
        /// </summary>
        private float m_previousTimeSinceStartup;
        
        /// <summary>
        /// Counted in real seconds, so the time scale does not slow it down.
        /// </summary>
        private float m_elapsedTime;

        public enum EState
        {
            None,
            Loading,
            WaitForTap,
        }
        public delegate void ScreenClosed();
        public delegate void TapScreen();

        /// <summary>
        /// Raised by OnClick, and only in the WaitForTap state.
        /// </summary>
        public TapScreen OnTapScreen;
        public ScreenClosed OnScreenClosed;

        private EState m_currentState;

        private bool m_tweenerDone;

        public UITexture m_abstergoLogo;
        
        /// <summary>
        /// Write-only; the value goes straight to the slider with no clamping here.
        /// </summary>
        public float Progress { set { ProgressSlider.value = value; } }

        public EState CurrentState { set { UpdateState(); m_currentState = value; } }

        /// <summary>
        /// The object is activated before the tween is played, so the tween's component is active
        /// and can run.
        /// </summary>
        public void Open()
        {
            gameObject.SetActive(true);
            ShowProgressBar(true);
            Tweener.PlayTween(true);
            m_tweenerDone = false;
        }

        /// <summary>
        /// The completion effect and particles are hidden at once; the slider is hidden only later,
        /// in OnCloseTweenFinished.
        /// </summary>
        public void Close()
        {
            if(this.m_loadingCompleteEffect != null)
                this.m_loadingCompleteEffect.gameObject.SetActive(false);
            if(this.m_particleSystem != null)
                this.m_particleSystem.gameObject.SetActive(false);
            
            Tweener.PlayTween(false);
        }
        
        /// <summary>
        /// Clearing comes first, so a null mission leaves every label hidden, because
        /// UpdateElements returns at once on null.
        /// </summary>
        public void UpdateScreen(SharedDataLib.Mission.MissionDesc _missionDesc, bool _isLeavingGame)
        {
            ClearElements();
            
            this.UpdateElements(_missionDesc, _isLeavingGame);
        }
        
        /// <summary>
        /// Taps in any state other than WaitForTap are ignored, and nothing happens when no handler
        /// is attached.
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
        /// Hides the slider only after the close tween has ended, so it fades with the screen
        /// instead of vanishing first.
        /// </summary>
        private void OnCloseTweenFinished()
        {
            ShowProgressBar(false);
            
            if (OnScreenClosed != null)
            {
                OnScreenClosed();
            }
        }

        private void ShowProgressBar(bool _show)
        {
            ProgressSlider.gameObject.SetActive(_show);
        }

        /// <summary>
        /// Nothing is counted without a completion effect; with one, time is added only while its
        /// animation plays.
        /// </summary>
        private void Update()
        {
            if (m_loadingCompleteEffect == null)
            {
                return;
            }
            
            if (m_isPlaying == true)
            {
                if (this.m_loadingCompleteEffect.isPlaying == false)
                {
                    this.m_isPlaying = false;
                }
                else
                {
                    // For example, a previous time of 10.0 and a current time of 10.5 add 0.5
                    // seconds.
                    this.m_elapsedTime += Time.realtimeSinceStartup - this.m_previousTimeSinceStartup;
                    this.m_previousTimeSinceStartup = Time.realtimeSinceStartup;
                }
            }
        }

        private void UpdateElements(SharedDataLib.Mission.MissionDesc _missionDesc, bool _isLeavingGame)
        {
            if (_missionDesc == null)
            {
                return;
            }
            
            // Turns back on the status color tween that ClearElements rewound and stopped.
            this.StatusColorTweener.enabled = true;
            
            ResetAnimation();

            if (_missionDesc != null)
            {
                var allowedCharacters = AbstergoFontExtension.scriptEn.ALLOWED_FIRST_PERSON_CHARACTERS;
                var resourceManager = AcierApplication.ResourceManager;
                var environmenDesciptor = resourceManager.GetEnvironmentMapDescriptor(_missionDesc.EnvironmentMapId);

                // When the map id has no descriptor, the label shows an error text with the raw id
                // instead of a localized name.
                if (environmenDesciptor != null)
                {
                    SetLabel(MapName, environmenDesciptor.LocString);
                }
                else
                {
                    SetLabel(MapName, "Invalid map id " + _missionDesc.EnvironmentMapId);
                }

                SetLabel(MissionName, _missionDesc.DisplayName);
                SetLabel(MissionDescription, _missionDesc.Description);

                if (m_abstergoLogo != null)
                {
                    // Plus missions show the logo fully transparent (alpha 0). Single-target
                    // assassinations whose device group has at least one chest show it in opaque
                    // white. Every other mission hides it.
                    bool isPlusMission = AcierApplication.PlayAction == EPlayAction.PlusMission;
                    var chestData = resourceManager.GetMission(_missionDesc.Guid).DeviceGroup.ChestData;

                    if (isPlusMission)
                    {
                        m_abstergoLogo.gameObject.SetActive(true);
                        m_abstergoLogo.color = new Color(1f, 1f, 1f, 0f);
                    }
                    else if ((_missionDesc.Type == EMissionType.AssassinationSingleTarget) && (null != chestData) &&
                             (chestData.Length > 0))
                    {
                        m_abstergoLogo.gameObject.SetActive(true);
                        m_abstergoLogo.color = Color.white;
                    }
                    else
                    {
                        m_abstergoLogo.gameObject.SetActive(false);
                    }
                }

                SetLabel(LoadingStatus, StringId.LoadingMapStartSentence);

                // The container and the indicator take two different sprite names derived from the
                // same mission type.
                m_missionTypeContainer.spriteName = _missionDesc.Type.ToTypeString();
                MissionType.spriteName = _missionDesc.Type.ToTypeIndicatorString();
                MissionType.gameObject.SetActive(true);
                MissionType.enabled = true;
                
                // update background texture
                var di = resourceManager.GetCinematicMenu(_missionDesc.BriefingMenu);
                // Without a cinematic menu for the briefing, the background keeps whatever texture
                // it already had.
                if (null != di)
                {
                    var assetId = di.Index;
                    var descriptor = resourceManager.GetBasicAsset(assetId) as CBasicAssetDescriptor;

                    // Returning here also skips the visibility check at the end, so
                    // OnOpenTweenFinished is not called for this mission.
                    if (descriptor == null)
                    {
                        Debug.LogError("Invalid loading screen texture with id " + assetId);
                        return;
                    }

                    var name = descriptor.Name;
                    // The asset id and its name give a resource id, and that id gives a location
                    // that DatabaseResources loads; the loaded texture becomes the background.
                    var resourceId = resourceManager.GetResourceIDFromAssetName(assetId, name);
                    var resource = DatabaseResources.Get(resourceManager.GetAssetLocationFromResourceId(resourceId));
                    UpdateBackgroundTexture(resource.Texture);
                }
            }
            
            // True when the main screen is the current one and no switch is in progress, or when
            // the main screen exists and is hidden.
            var canListen = (CommonScreen.Get().MainScreen.ScreenManager.CurrentScreen == CommonScreen.Get().MainScreen.Screen &&
                CommonScreen.Get().MainScreen.ScreenManager.IsSwitching == false) || (CommonScreen.Get().MainScreen.Screen != null && CommonScreen.Get().MainScreen.Screen.IsHidden() == true);
            
            // The open handler runs only when the screen is visible and the main screen can
            // listen.
            if (m_visible == true && canListen == true)
            {
                OnOpenTweenFinished();
            }
        }
        
        /// <summary>
        /// A null label is skipped. Otherwise the label is enabled again, which undoes
        /// ClearElements.
        /// </summary>
        private void SetLabel(UILabel _label, string _value)
        {
            if (null != _label)
            {
                _label.enabled = true;
                _label.text = _value;
            }
        }
        
        private void UpdateState()
        {
            switch (m_currentState)
            {
                case EState.Loading:
                {
                    break;
                }
                case EState.WaitForTap:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Puts elapsed time back to a fixed start value, stops the counting and hides the
        /// completion effect and particles; they stay hidden until something activates them again.
        /// </summary>
        private void ResetAnimation()
        {
            if (this.m_loadingCompleteEffect != null)
            {
                this.m_elapsedTime = 1.83333f;
                this.m_isPlaying = false;
                this.m_loadingCompleteEffect.gameObject.SetActive(false);
            }
            if (this.m_particleSystem != null)
            {
                this.m_particleSystem.gameObject.SetActive(false);
            }
        }
        
        /// <summary>
        /// Hides every label and the mission type sprite, so no text from the previous mission
        /// shows before UpdateElements fills the fields again.
        /// </summary>
        private void ClearElements()
        {
            MapName.enabled = false;
            StatusColorTweener.ResetToBeginning();
            StatusColorTweener.enabled = false;
            MissionDescription.enabled = false;
            MissionName.enabled = false;
            LoadingStatus.enabled = false;
            MissionType.enabled = false;
        }
        
        /// <summary>
        /// The blurred copy is hidden, so only the sharp texture shows.
        /// </summary>
        private void UpdateBackgroundTexture(Texture _texture)
        {
            BackgroundTexture.mainTexture = _texture;
            BackgroundTextureBlurred.gameObject.SetActive(false);
        }
    }
}
