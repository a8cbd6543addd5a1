/*
 * Runs the end-of-mission debriefing panel. A position tween slides it in and out. The mission
 * reward data fills the title, the player portrait and three child sections: objectives, rewards
 * and challenges. Retry and return taps go out through two delegates. Init must run first, because
 * it activates the panel and hooks the mission table's reposition event. The first reposition
 * builds the objective and challenge sections from their buffers, unhooks itself, hides the scroll
 * view and then polls on a half-second timer until the table can be laid out again.
 */
using AcierProtocol;
using Assets.Scripts.Audio;
using Assets.Scripts.UI.Ingame.Behaviours.Debriefing;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.TweenHandling;
using SharedDataLib;
using SharedDataLib.Mission;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public partial class UIDebriefingBehaviour : UIBaseBehaviour
    {
        public delegate void TapReturn();
        public delegate void TapRetry();

        public TweenHandler TweenHandler;
        public UILabel MainTitle;
        public UIExtendedLabel PlayerType;
        public UILabel PlayerName;
        public UIPortraitTexture Player;
        
        public UIDebriefingObjectiveBehaviour DebriefingObjectiveBehaviour;
        public UIDebriefingRewardsBehaviour DebriefingRewardsBehaviour;
        public UIDebriefingChallengesBehaviour DebriefingChallengesBehaviour;

        public UITable MissionTable;
        public UIScrollView MissionTableScrollView;
        public UISprite ReturnButton;
        public GameObject CancelTweenBox;

        [SerializeField]
        private NGUIExtensions.Tweens.BBTweenPosition m_startPositionTewwn;
        [SerializeField]
        private UIButton m_retryButton;

        /// <summary>
        /// Both delegates are invoked only when something has been assigned to them, so leaving
        /// them null simply ignores the taps.
        /// </summary>
        public TapReturn OnReturnTapped;
        public TapRetry OnRetryTapped;
        public UISprite m_bigBackground;

        /// <summary>
        /// Makes sure the reward, objective and challenge bonus tweens start only once per panel
        /// instance. SetOlduserProfile also reads it, and forwards the profile only after those
        /// tweens have started.
        /// </summary>
        private bool m_hasBonusTweensStarted;
        /// <summary>
        /// Counts the half-second polls since the first table reposition. It is reset to zero
        /// before the first poll is scheduled.
        /// </summary>
        private int m_missionRepositionCalbackWaitCounter;
        private Assassin m_assassin;
        /// <summary>
        /// Only m_assassin is stored here. SetMissionReward reads its head and body textures, so
        /// this must be set before that method runs.
        /// </summary>
        private Assassin AssassinDataAtGameStart
        {
            set
            {
                m_assassin = value;
            }
        }


        public void Show()
        {
            m_startPositionTewwn.StartFwTween();
        }

        public void Exclude()
        {
            m_startPositionTewwn.RevertFwTween();
        }

        /// <summary>
        /// Jumps the position tween straight to its end (shown) or to its start (hidden), with no
        /// animation.
        /// </summary>
        public virtual void SetVisibility(bool _visible)
        {
            if (_visible)
            {
                m_startPositionTewwn.ForceEnd();
            }
            else
            {
                m_startPositionTewwn.ForceStart();
            }
        }

        public void Init()
        {
            gameObject.SetActive(true);
            CancelTweenBox.gameObject.SetActive(true);

            // The handler removes itself after its first call, so calling Init again is what
            // re-arms it for the next debriefing.
            MissionTable.onReposition += OnMissionChildrenReposition;

        }

        public void SetData(bool _missionCompleted, MissionDesc _missionDescription)
        {
            m_retryButton.isEnabled = true;

            UpdateMainTitle(_missionCompleted);
            MissionTableScrollView.ResetPosition();
        }

        public void SetMissionReward(MissionReward _missionRewardData)
        {
            // The body mask is passed as null. The background texture path uses the old profile's
            // background width. For example, a width of 512 gives the ProfileScreen path, then
            // "512", then the custom suffix.
            SetPlayerPortraitData(MessageHolder.GetHeadTexture(m_assassin.Head.Forward), MessageHolder.GetBodyTexture(m_assassin.Body.Forward), null, ColorDefinitions.PortraitColor_Body_0 , ColorDefinitions.PortraitColor_Body_1, _missionRewardData.OldUserProfile.BackgroundForward.Size);
            //Profile before the mission completed
            DebriefingObjectiveBehaviour.SetMissionReward(_missionRewardData.MissionResult, _missionRewardData.OldUserProfile);
            DebriefingRewardsBehaviour.SetMissionReward(_missionRewardData.MissionResult);
            // Because SetData sets the retry button to enabled, the challenges section receives
            // true here when SetData ran first.
            DebriefingChallengesBehaviour.SetMissionChallenge(_missionRewardData.MissionResult, m_retryButton.isEnabled);
        }

        public void UpdateScreen()
        {
            // Needs a UITable on this same GameObject; GetComponent returns null otherwise.
            GetComponent<UITable>().Reposition();
        }

        public void SetPlayerPortraitData(Texture2D _head, Texture2D _body, Texture2D _bodyMask, Color _bodyColor0, Color _bodyColor1, Vector2 _orgSize)
        {
            Player.BodyTexture = _body;
            Player.BodyMaskTexture = _bodyMask;
            Player.HeadTexture = _head;
            Player.BodyMainColor = _bodyColor0;
            Player.BodySecondaryColor = _bodyColor1;
            Player.BackgroundTexture = ResourceLoader.LoadBundleAsset<Texture2D>(BundlePaths.ProfileScreen, AssetPaths.ProfileScreen + _orgSize.x + AssetPaths.ProfileScreenBackgroundCustom);
        }

        public void OnTapRetry()
        {
            if (OnRetryTapped != null)
            {
                OnRetryTapped();
            }
        }

        public void OnTapReturn()
        {
            AudioManager.Instance.UIController.ExitSubPhaseDebriefing.PostEvent();

            if (OnReturnTapped != null)
            {
                OnReturnTapped();
            }
        }

        public void OnTapFinishAllTween()
        {
            /*
             * Intentionally not removing Bonus Tween triggering from here. 
             * Loot/Objectives cannot be tapped while rotating entity in their tween. And they come early in the queue.
             * That's why if anyone taps somehwere else at the screen, the rest of the bonus tweens starts to play.
             * */
            StartBonusTweens();

            // The tween handler is told about the tap before ClearRepositioning reads its State,
            // so the background height follows the state the tap left behind.
            TweenHandler.OnTapTween();
            ClearRepositioning();
            MissionTable.enabled = true;
        }

        /// <summary>
        /// Sets the large background to 968 high when the tween handler is idle (NONE), and to 788
        /// in every other state.
        /// </summary>
        void ClearRepositioning()
        {
            if (TweenHandler.State == eType.NONE)
            { 
                m_bigBackground.height = 968;
            }
            else
            {
                m_bigBackground.height = 788;
            }
        }

        private void OnMissionChildrenReposition()
        {
            DebriefingChallengesBehaviour.BuildFromBuffer();

            DebriefingObjectiveBehaviour.BuildFromBuffer();

            MissionTable.onReposition -= OnMissionChildrenReposition;
            // The scroll view stays hidden until OnMissionReposition finally lays the table out.
            MissionTableScrollView.gameObject.SetActive(false);

            m_missionRepositionCalbackWaitCounter = 0;
            // Invoke calls the method by its name as a string, so renaming OnMissionReposition
            // without changing this string stops the callback silently.
            Invoke("OnMissionReposition", 0.5f);
        }

        private void OnMissionReposition()
        {
            m_missionRepositionCalbackWaitCounter++;

            // The table is laid out after as many polls as it has children. With three children,
            // the polls at 0.5 s and 1.0 s give 950 and 1900, both below 2850, and the poll at 1.5
            // s reaches it. With no children, the first poll already passes.
            int pannelWidth = 950 * m_missionRepositionCalbackWaitCounter;

            if (pannelWidth >= 950 * MissionTable.GetChildList().Count)
            {
                MissionTable.Reposition();
                MissionTableScrollView.gameObject.SetActive(true);

                TweenHandler.OnTapToResize();
            }
            else
            {
                Invoke("OnMissionReposition", 0.5f);
            }
        }

        private void StartBonusTweens()
        { 
            if(m_hasBonusTweensStarted)
            {
                return;
            }

            m_hasBonusTweensStarted = true;

            DebriefingRewardsBehaviour.StartRewardTween();
            DebriefingObjectiveBehaviour.StartBonusTween();
            DebriefingChallengesBehaviour.StartChallengeTweens();
        }

        public void SetOlduserProfile(UserProfile oldUserProfile)
        {
            if (m_hasBonusTweensStarted)
            {
                if (DebriefingObjectiveBehaviour != null)
                {
                    DebriefingObjectiveBehaviour.SetOlduserProfile(oldUserProfile);
                }
            }
        } 
    }
}
