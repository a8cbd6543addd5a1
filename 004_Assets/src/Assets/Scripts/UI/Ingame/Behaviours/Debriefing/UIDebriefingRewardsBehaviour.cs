/*
 * Animates the rewards part of the debriefing. SetOldUserProfile must first provide the assassin
 * as it was at game start; MissionRewardData and TweenHandler are set from outside. SetData
 * formats the counters and sets up the experience bars. StartRewardTween sums the reward's soft
 * and hard currency and counts experience and both currencies up from zero. AddDataIncremental
 * retargets bars and counters later. When the level changes, the bars split into a before bar up
 * to the old level's maximum and an after bar. Level-up callbacks raise the shown level and float
 * the levels gained.
 */
using System;
using Assets.Scripts.Misc;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using UnityEngine;
using Assets.Scripts.UI.TweenHandling;
using Challenge = SharedDataLib.Challenge.Challenge;
using Object = System.Object;
using SharedDataLib.Mission;
using AcierProtocol;

namespace Assets.Scripts.UI.Ingame.Behaviours.Debriefing
{
    public class UIDebriefingRewardsBehaviour : MonoBehaviour
    {
        #region variables
        public UnityEngine.Animation            LvlUpAnimation;
        public ParticleSystem       ProgressBarParticles;
        public UIProgressBar        BeforeExpProgressBar;
        public BBTweenProgressBar   AfterExpProgressBar;
        public BBTweenTickingCounterText TotalExpEarned;

        public UILabel                  AssassinLevel;
        
        public BBTweenTickingCounterText ExpEarned;
        public BBTweenTickingCounterText HardCurrencyEarned;
        public BBTweenTickingCounterText SoftCurrencyEarned;

        public UIAlignmentBox           CurrencyContainer;
        public NGUIExtensions.Tweens.BBTweenScale  HardCurrencyContainer;

        public UIDebriefingItemBehaviour[] RewardItems;

        public UILabel      FloatingText;
        public TweenHandler FloatingTextTweenHandler;
        
        private BBTweenScale            m_assassinLevelTweenScale;

        private bool m_assassinIsMaxLevel;

        /// <summary>
        /// The level shown on the label: UpdateExpBar resets it to the pre-mission level, and each
        /// IncrementAssassinsLevel adds one.
        /// </summary>
        private int m_assassinLevel;
        /// <summary>
        /// Levels gained, e.g. 6 − 4 = 2; ShowSkillPoints prints this value.
        /// </summary>
        private int m_skillpointsPerLevelUp;
        
        private long m_maxXpForLevel;
        /// <summary>
        /// Experience still to show, new minus start, e.g. 1200 − 1000 = 200.
        /// </summary>
        private long m_remainingXpToTween;
        private float m_tweenXpDuration;

        /// <summary>
        /// Set by FinishAllTweening so duration sums count tweens even when they are being
        /// deactivated.
        /// </summary>
        private bool m_isForceFinishingAllTweens;

        private bool m_isAnimatingExpBars;

        /// <summary>
        /// True from the moment the soft currency counter starts.
        /// </summary>
        public bool IsAnimatingExpBars
        {
            get { return m_isAnimatingExpBars; }
            private set { m_isAnimatingExpBars = value; }
        }

        private bool m_isLevelingUp;

        public bool IsLevelingUp
        {
            get { return m_isLevelingUp; }
            private set { m_isLevelingUp = value; }
        }

        private TweenHandler m_tweenHandler;

        private AcierProtocol.Assassin m_assassinDataAtGameStart;

        private AcierProtocol.Assassin AssassinDataAtGameStart
        {
            set
            {
                m_assassinDataAtGameStart = value;
            }
        }
        #endregion

        // This is set from outside, right after the object is initiated.
        public TweenHandler TweenHandler
        {
            // Must be set before OnTweenFinished runs, since that method asks the handler whether
            // every tween is done.
            set
            {
                m_tweenHandler = value;
            }
        }

        private AcierProtocol.MissionReward          m_missionRewardData;
        private AcierProtocol.MissionResult          m_missionResult;

        public AcierProtocol.MissionReward MissionRewardData
        {
            set
            {
                m_missionRewardData = value;
            }
        }

        public void SetData(bool _missionCompleted, MissionDesc _missionDescription)
        {
            // Number formats are set before any counter is given values.
            SetupElements();

            // Without reward data both ends equal the start experience, so the level stays and the
            // after bar stays at 0.
            if (m_missionRewardData == null)
            {
                // Needs SetOldUserProfile to have run, since both paths read the game-start
                // assassin.
                UpdateExpBar(m_assassinDataAtGameStart.xp, m_assassinDataAtGameStart.xp);
                return;
            }

            // E.g. a start of 1000 and a reward of 250 set the bars from 1000 to 1250.
            UpdateExpBar(m_assassinDataAtGameStart.xp, m_assassinDataAtGameStart.xp + m_missionRewardData.xp);
        }

        public void AddDataIncremental(long _experience, long _softCurrency, long _hardCurrency)
        {
            // Only when the mission gave experience. The extra amount is added to the reward's xp
            // without being stored, so two calls with 50 on a reward of 250 both aim at start +
            // 300, not start + 350.
            if (m_missionRewardData.xp > 0)
            {
                long newXp = m_missionRewardData.xp + _experience;
                UpdateExpBar(m_assassinDataAtGameStart.xp, m_assassinDataAtGameStart.xp + newXp);
            }

            // Each currency counts from the value its counter shows now to the given total.
            SetSoftCurrency(SoftCurrencyEarned.Value, _softCurrency);

            TotalExpEarned.PlayForward();

            SetHardCurrency(HardCurrencyEarned.Value, _hardCurrency, true);            
        }

        public void FinishAllTweening()
        {
            m_isForceFinishingAllTweens = true;
            // Not deactivating and not touching active states: only this object's own tweener is
            // examined, and the longest weighted duration is kept in
            // ExpEarned.DurationTweenLength.
            DeactivateAllTweenComponentsOnGameObject(false, gameObject, ref ExpEarned.DurationTweenLength, false);
        }

        public void UpdateDebrifing()
        {
        }

        void OnDestroy()
        {
            // Deactivating counts a duration of 0 unless a force-finish is running, so the stored
            // length grows only in that case.
            DeactivateAllTweenComponentsOnGameObject( true, gameObject, ref ExpEarned.DurationTweenLength, false );
            
            // Reward item objects are destroyed along with this component.
            RewardItems.ActionOnElementsInArray(e => Destroy(e.gameObject));
        }

        void OnBeforeHardCurrencyTweenStart()
        {
            // Lays the currency row out again before the hard currency counter starts.
            CurrencyContainer.Realign();
        }

        void OnTweenFinished()
        {
            bool activeTweens = m_tweenHandler.AllTweensFinished();

            if(!activeTweens)
                IsAnimatingExpBars = false;
            {
                TotalExpEarned.Playing = false;
                TotalExpEarned.SafeSetEndValue(null, -1L );
            }
        }

        #region Animation callbacks

        void IncrementAssassinsLevel()
        {
            m_assassinLevelTweenScale.PlayForward();
            // Pre-increment: a level of 4 becomes 5 and the label shows 5.
            AssassinLevel.text = Utilities.EnvironmentStringTable.Localize(452) + ": " + ++m_assassinLevel;
        }

        void ShowSkillPoints()
        {
            var prefix = "+";
            var snap   = "";

            if (m_skillpointsPerLevelUp < 0)
            {
                prefix = "-";
            }

            // With no levels gained the sign is dropped and localized text follows the 0; 2 levels
            // give the label followed by '+2'.
            if (m_skillpointsPerLevelUp == 0)
            {
                prefix = "";
                snap   = Utilities.EnvironmentStringTable.Localize(1058);
            }

            FloatingText.text = Utilities.EnvironmentStringTable.Localize(1139) + prefix + m_skillpointsPerLevelUp + snap;
            // Plays every tween of the floating text at once.
            FloatingTextTweenHandler.PlayAllTweens();
        }

        #endregion

        void SetupElements()
        {
            // All three counters show whole numbers.
            ExpEarned.SafeSetDecimalFormat(Utilities.NumberFormatNoDecimal);
            SoftCurrencyEarned.SafeSetDecimalFormat(Utilities.NumberFormatNoDecimal);
            HardCurrencyEarned.SafeSetDecimalFormat(Utilities.NumberFormatNoDecimal);
        }

        void SetHardCurrency(long _currentvalue, long _newvalue , bool _updateContainerVisibility)
        {
            // Start and end are set on the counter itself before it plays.
            HardCurrencyEarned.SafeSetStartValue(HardCurrencyEarned, _currentvalue);
            HardCurrencyEarned.SafeSetEndValue(HardCurrencyEarned, _newvalue);

            {
                // The widget is enabled before playing so the counter is visible while it counts.
                HardCurrencyEarned.MyUIWidget.enabled           = true;
                HardCurrencyEarned.PlayForward();
            }

            // Passing true lays the currency row out again after the counter starts.
            if (_updateContainerVisibility)
                CurrencyContainer.Realign();
        }

        void SetSoftCurrency(long _currentvalue, long _newvalue)
        {
            // Negative soft currency is shown as 0, e.g. −30 counts to 0.
            if (_newvalue < 0)
                _newvalue = 0;

            SoftCurrencyEarned.SafeSetStartValue(SoftCurrencyEarned, _currentvalue);
            SoftCurrencyEarned.SafeSetEndValue(SoftCurrencyEarned, _newvalue);
            SoftCurrencyEarned.MyUIWidget.enabled = true; // See http://forum.unity3d.com/threads/109625

            SoftCurrencyEarned.PlayForward();
            // The flag turns on with the soft currency counter, not when the bars are set.
            IsAnimatingExpBars = true;
        }

        /// <summary>
        /// Examines only the UITweener on _obj itself, not its children, and only when that tweener
        /// is enabled.
        /// </summary>
        void DeactivateAllTweenComponentsOnGameObject(bool _deactvate, GameObject _obj, ref float _maxDuration, bool _changeGameObjectActiveState)
        {
            if (_obj == null)
                return;

            var flag = _changeGameObjectActiveState;
            var component = _obj.GetComponent<UITweener>();

            if (component && component.enabled)
            {
                // The tweener's enabled state changes only in the active-state mode.
                if (_changeGameObjectActiveState)
                    component.enabled = !_deactvate;

                // Deactivating counts as zero length unless a force-finish is running.
                var dur = (!_deactvate || m_isForceFinishingAllTweens) ? component.duration : 0f;

                // Duration is weighted by the delay plus one, e.g. duration 2 and delay 0.5 give
                // 3. Negative delays count as 0, and the larger of the old and new values is kept.
                _maxDuration          = Mathf.Max(_maxDuration, dur * (Mathf.Max(component.delay, 0) + 1f));
            }

            if (_changeGameObjectActiveState)
            {
                if (_deactvate)
                {
                }
                else if (!_obj.activeSelf)
                {
                    _obj.SetActive(true);
                }
            }

            // In the active-state mode flag holds true, so the object ends active whichever branch
            // ran above.
            if (_changeGameObjectActiveState)
            {
                _obj.SetActive(flag);
            }
        }

        void UpdateExpBar(long _startExp, long _newExp)
        {
            int assassinLevelBefore = m_assassinDataAtGameStart.level;
            int assassinLevelAfter = assassinLevelBefore;
            // The level is recomputed only when the experience changed; otherwise the stored level
            // stands.
            if (_newExp != m_assassinDataAtGameStart.xp)
            {
                assassinLevelAfter = Assassin.GetLevelFromXp(_newExp);
            }

            // if the assassinLevelAfter is different from the assassinLevelBefore, it means this assassin is leveling up in this missions debriefing...
            if (assassinLevelAfter != assassinLevelBefore)
            {
                // .. so we tween from current progress bar to 100% 
                BeforeExpProgressBar.SafeSetStartValue(BeforeExpProgressBar, _startExp);
                BeforeExpProgressBar.SafeSetEndValue(BeforeExpProgressBar, Assassin.GetMaxXpForLevel(assassinLevelBefore));

                // ...the the "afterExpProgressBar" tweens from 0% to current experience-completion
                AfterExpProgressBar.SafeSetStartValue(AfterExpProgressBar, 0);
                // The after bar targets the total experience, not the experience within the new
                // level.
                AfterExpProgressBar.SafeSetEndValue(AfterExpProgressBar, _newExp);

                // .. then this "afterExpProgressBar" tweener is configured to activate its "Event-Notifer" once its done tweening.
                // .. and this "Event - Notifier" contain a flag which determines whether the assassin will level
                m_assassinIsMaxLevel = false;
            }
            else
            {
                // if not, tween from current progress bar straight to completion-value
                BeforeExpProgressBar.SafeSetStartValue(BeforeExpProgressBar, _startExp);
                // Same level: one bar goes from start to new experience, e.g. 1000 to 1200.
                BeforeExpProgressBar.SafeSetEndValue(BeforeExpProgressBar, _newExp);

                // Deactivate the "after-tween".
                AfterExpProgressBar.SafeSetStartValue(AfterExpProgressBar, 0);
                // Both ends are 0, so the after bar shows nothing.
                AfterExpProgressBar.SafeSetEndValue(AfterExpProgressBar, 0);
            }

            m_assassinLevel              = assassinLevelBefore;
            // Levels gained, read later by ShowSkillPoints.
            m_skillpointsPerLevelUp      = assassinLevelAfter - assassinLevelBefore;
            m_remainingXpToTween         = _newExp - _startExp;
            m_maxXpForLevel              = Assassin.GetMaxXpForLevel(assassinLevelBefore);
            // Total bar time is the sum of both bars' tween lengths.
            m_tweenXpDuration            = BeforeExpProgressBar.DurationTweenLength + AfterExpProgressBar.DurationTweenLength;
        }

        void OnBeforeAfterExpProgressBarTweenStart()
        {
            // Start the particleemission on start of the gameobject
            ProgressBarParticles.enableEmission = true;
        }

        /// <summary>
        /// Keeps the result the mission was ended with; the rewards themselves come with MissionRewardData.
        /// </summary>
        public void SetMissionReward(AcierProtocol.MissionResult _missionResult)
        {
            m_missionResult = _missionResult;
        }

        /// <summary>
        /// Ticks the earned experience and currencies up to the mission's rewards.
        /// </summary>
        public void StartRewardTween()
        {
            // Without reward data no counter starts.
            if (m_missionRewardData == null)
            {
                return;
            }

            long softCurrency = 0;
            long hardCurrency = 0;
            // Resources are optional. Currency entries of one type add up, e.g. soft entries of
            // 100 and 50 give 150, and other types are ignored.
            if (m_missionRewardData.resources != null)
            {
                foreach (Resource resource in m_missionRewardData.resources.resources)
                {
                    if (resource.type == EResourceType.SoftCurrency)
                    {
                        softCurrency += resource.amount;
                    }
                    else if (resource.type == EResourceType.HardCurrency)
                    {
                        hardCurrency += resource.amount;
                    }
                }
            }

            // Experience counts up from 0 to the reward's xp.
            ExpEarned.SafeSetStartValue(ExpEarned, 0);
            ExpEarned.SafeSetEndValue(ExpEarned, m_missionRewardData.xp);
            ExpEarned.PlayForward();
            SetSoftCurrency(0, softCurrency);
            // Hard currency also lays the currency row out again.
            SetHardCurrency(0, hardCurrency, true);
        }

        public void SetOldUserProfile(AcierProtocol.Assassin assassinDataAtGameStart)
        {
            // Stored through the private setter; UpdateExpBar reads this assassin's level and
            // experience.
            AssassinDataAtGameStart = assassinDataAtGameStart;
        }
    }
}
