/*
 * Shows the objective panel of the debriefing. SetData shows the mission name, lights one
 * difficulty sprite per level and starts the sync bar and percentage tweens. StartBonusTween plays
 * those tweens again, but only once. AddDataIncremental moves the bar to a fraction based on
 * completed challenges, and OnFinishAll completes it. The reposition callbacks count modifier
 * boxes and run OnRepositionDone once every visible box has laid out; they also size the objective
 * background to the label's line count.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;
using Object = System.Object;

namespace Assets.Scripts.UI.Ingame.Behaviours.Debriefing
{
    public class UIDebriefingObjectiveBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Sync value that each completed challenge adds, in percent.
        /// </summary>
        const int m_eachChallengesSyncValue = 10;

        public UIExtendedLabel MissionName;

        public NGUIExtensions.Tweens.BBTweenTickingCounterText SyncProgressPercent;
        public NGUIExtensions.Tweens.BBTweenSpriteFill SyncProgress;
        public UITexture MissionBackground;
        public UISprite[] DifficultyLevel;

        public UISprite ObjectiveIcon;
        public UISprite ObjectiveCheckbox;
        public UILabel MainObjective;
        public UIAlignmentBox MainObjectiveTextContainer;
        public UIAlignmentBox ObjectiveModifiersContainer;

        int m_visibleModifiersCount;
        bool m_bonusTweenStarted;

        AcierProtocol.MissionResult m_missionResult;
        AcierProtocol.UserProfile m_oldUserProfile;

        [HideInInspector]
        public List<EventDelegate> OnRepositionDone;

        public void SetData(bool _missionCompleted, SharedDataLib.Mission.MissionDesc _missionDescription, int _numberOfChallenges)
        {
            UpdateObjectiveData(_missionDescription);
        }

        /// <summary>
        /// Keeps the mission's result and the profile as it was before the mission, for the bonus tween.
        /// </summary>
        public void SetMissionReward(AcierProtocol.MissionResult _missionResult, AcierProtocol.UserProfile _oldUserProfile)
        {
            // Kept together with the pre-mission profile for the bonus tween.
            m_missionResult = _missionResult;
            SetOlduserProfile(_oldUserProfile);
        }

        public void SetOlduserProfile(AcierProtocol.UserProfile _oldUserProfile)
        {
            m_oldUserProfile = _oldUserProfile;
        }

        /// <summary>
        /// Lays the objective's texts out again once the mission table has placed its children.
        /// </summary>
        public void BuildFromBuffer()
        {
            // The counter restarts so the coming reposition callbacks are counted from zero.
            m_visibleModifiersCount = 0;
            MainObjectiveTextContainer.Reposition();
            ObjectiveModifiersContainer.Reposition();
        }

        /// <summary>
        /// Plays the synchronisation bonus (progress and percentage), once.
        /// </summary>
        public void StartBonusTween()
        {
            // Guards against a second start of the bonus tween.
            if (m_bonusTweenStarted)
            {
                return;
            }

            m_bonusTweenStarted = true;
            SyncProgress.PlayForward();
            SyncProgressPercent.PlayForward();
        }

        public void AddDataIncremental(int _challengesCompleted)
        {
            // The percentage divided by 100f gives a fraction: 3 challenges give 30 / 100 = 0.3.
            // The float divisor keeps the result from becoming 0.
            var newValue = (_challengesCompleted * m_eachChallengesSyncValue) / 100f;

            SyncProgress.SafeSetProgressValue(newValue);
        }

        public void OnFinishAll()
        {
            SyncProgress.MyUIWidget.SetHexAlpha(100);
            SyncProgress.ForceComplete();
        }

        void UpdateObjectiveData(SharedDataLib.Mission.MissionDesc _missionDescription)
        {
            MissionBackground.mainTexture = null;

            // All sprites are hidden first, then the first DifficultyLevel sprites are shown; e.g.
            // level 2 lights sprites 0 and 1. The array needs at least MaxDifficulties entries.
            for (int i = 0; i < MissionUtils.MaxDifficulties; i++)
            {
                DifficultyLevel[i].enabled = false;
            }

            for (int i = 0; i < _missionDescription.DifficultyLevel; i++)
            {
                DifficultyLevel[i].enabled = true;
            }
            this.MissionName.Value = _missionDescription.Name;

            // Fade in
            SyncProgress.SafeSetStartValue(null, 65535);
            SyncProgress.SafeSetEndValue(null, 0);
            SyncProgress.PlayForward();

            // Fill in
            SyncProgress.SafeSetStartValue(null, 0);
            SyncProgress.SafeSetEndValue(null, 65535);
            SyncProgress.PlayForward();

            SyncProgressPercent.PlayForward();
        }



        // Callback, caused by texterboard behaviour
        void OnObjectiveModifiersReposition()
        {
            ++m_visibleModifiersCount;

            // OnRepositionDone runs only when the count reaches the visible box count, e.g. on the
            // third callback with three visible boxes.
            if (m_visibleModifiersCount < this.ObjectiveModifiersContainer.VisibleAlignmentBoxes.Count)
                return;

            OnRepositionDone.SafeExecute();
        }

        void OnMainObjectiveTextReposition()
        {
            #region Resize Triangle-Background
            // Resize the triangle background
            int numbertOfLines      = MainObjective.numberOfLines;
            // Height is 38 for one line and 58 for exactly two lines; any other count keeps 38.
            int height              = 38;

            if (numbertOfLines == 2)
                height = 58;

            MainObjectiveTextContainer.SetHeight(height);
            #endregion
        }
    }
}
