/*
 * Lists a mission's challenges on the debriefing screen. MissionRewardData must be set before
 * Init, which BuildFromBuffer calls and which runs only once. Init adds one row per completed
 * challenge that is not progressable, marked success. It then adds one row per progressable
 * challenge from the progress list, showing current and target and marked success or fail. Each
 * row's checking tween is registered with the TweenHandler, which StartChallengeTweens plays. All
 * rows are destroyed along with this component.
 */
using System.Collections.Generic;
using Assets.Scripts.Misc;
using Assets.Scripts.UI.Ingame.Behaviours.Misc;
using Assets.Scripts.UI.TweenHandling;
using UnityEngine;
using Challenge = SharedDataLib.Challenge.Challenge;

namespace Assets.Scripts.UI.Ingame.Behaviours.Debriefing
{
    public class UIDebriefingChallengesBehaviour : MonoBehaviour
    {
        public GameObject SelectionPrefab;
        public UITable Container;

        public TweenHandler TweenHandler;

        /// <summary>
        /// Set only after the rows have been built.
        /// </summary>
        private bool m_isInitalized;

        private readonly List<UICheckboxBehaviour> m_children = new List<UICheckboxBehaviour>();
        
        #region Debriefing values
        private int m_expEarned;
        private int m_sofCurrencyEarned;
        private int m_hardCurrencyEarned;

        private int m_numberOfChallenges;
        private int m_challengesCompleted;

        private float m_completMultiplier;
        #endregion

        private AcierProtocol.MissionResult m_missionResult;
        private bool m_canRetry;

        #region Mission reward data

        private AcierProtocol.MissionReward m_missionRewardData;

        public AcierProtocol.MissionReward MissionRewardData
        {
            set
            {
                m_missionRewardData = value;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the mission's result and whether it may be retried; the challenges are built on Init.
        /// </summary>
        public void SetMissionChallenge(AcierProtocol.MissionResult _missionResult, bool _canRetry)
        {
            m_missionResult = _missionResult;
            m_canRetry = _canRetry;
        }

        /// <summary>
        /// Builds the challenge entries once the mission table has placed its children.
        /// </summary>
        public void BuildFromBuffer()
        {
            Init();
        }

        /// <summary>
        /// Plays the challenges' checking tweens.
        /// </summary>
        public void StartChallengeTweens()
        {
            TweenHandler.PlayAllTweens();
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
        }

        public void Excluded()
        {
            NGUITools.SetActive(gameObject, false);
        }

        public void Init()
        {
            // A second call is a no-op, so rows are never added twice.
            if (m_isInitalized)
                return;

            UpdateChallengesReward();

            m_isInitalized = true;
        }

        void UpdateChallengesReward()
        {
            // Both lists come from the reward data, so MissionRewardData must be set first.
            var completedChallengesDescription = m_missionRewardData.ChallengeList.ChallengesCompleted;
            var completedChallengesProgress = m_missionRewardData.ChallengeList.ChallengesProgress;

            //Add the successful challenges
            foreach (var challenge in completedChallengesDescription)
            {
                // Progressable challenges are skipped here; the second loop shows them from the
                // progress list with their numbers.
                if (ChallengeController.GetInstance().GetChallengeById(challenge.ChallengeID) is SharedDataLib.Challenge.ProgressableChallenge)
                    continue;
                
                var go = NGUITools.AddChild(Container.gameObject, SelectionPrefab);
                go.GetComponent<UICheckboxBehaviour>().SetData(
                    ChallengeController.GetInstance().GetChallengeById(challenge.ChallengeID).ChallengeDescription,
                    UICheckboxBehaviour.ECheckedState.Success);

                // The count runs across both loops. Once it reaches m_numberOfChallenges every
                // further row is created but hidden; e.g. with a limit of 3, the third and later
                // rows are inactive.
                ++m_challengesCompleted;

                if(m_challengesCompleted >= m_numberOfChallenges)
                    NGUITools.SetActive(go, false);

                // Kept so OnDestroy can remove the row later.
                m_children.Add(go.GetComponent<UICheckboxBehaviour>());

                // The handler hears when each checking tween finishes; the true argument makes the
                // delegate fire only once.
                EventDelegate.Add(m_children[m_children.Count - 1].CheckingTween.onFinished, TweenHandler.OnTweenCompleted, true);
                TweenHandler.Add(m_children[m_children.Count - 1].CheckingTween, 0);
            }
            
            // Add the progress challenges
            foreach (var challenge in completedChallengesProgress)
            {
                var challengeObj = ChallengeController.GetInstance().GetChallengeById(challenge.ChallengeID);
                // Anything not progressable was already handled by the first loop.
                if (!(challengeObj is SharedDataLib.Challenge.ProgressableChallenge))
                    continue;

                var progressable = (SharedDataLib.Challenge.ProgressableChallenge) challengeObj;

                var go = NGUITools.AddChild(Container.gameObject, SelectionPrefab);
                
                // Format string 1 of the environment table receives the description, the current
                // value and the target as {0}, {1} and {2}.
                var text = string.Format(
                            Utilities.EnvironmentStringTable.GetString(1),
                             progressable.ChallengeDescription, 
                             progressable.Current,
                             progressable.Target);

                // A progressable challenge shows success only if Completed() holds, and fail
                // otherwise.
                go.GetComponent<UICheckboxBehaviour>().SetData(
                    text,
                    progressable.Completed() ? UICheckboxBehaviour.ECheckedState.Success : UICheckboxBehaviour.ECheckedState.Fail);

                ++m_challengesCompleted;

                if (m_challengesCompleted >= m_numberOfChallenges)
                    NGUITools.SetActive(go, false);

                m_children.Add(go.GetComponent<UICheckboxBehaviour>());

                EventDelegate.Add(m_children[m_children.Count - 1].CheckingTween.onFinished, TweenHandler.OnTweenCompleted, true);
                TweenHandler.Add(m_children[m_children.Count - 1].CheckingTween, 0);
            }

            // The table is laid out once, after all rows exist.
            Container.Reposition();
        }

        void OnDestroy()
        {
            // Delete all challenge entries afterwards
            foreach (var child in m_children)
            {
                // Destroys every row created here; the list is then emptied.
                Destroy(child.gameObject);
            }
            m_children.Clear();
        }
    }
}
