using System.Collections.Generic;
using SharedBaseLib.Core;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Motion;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;
using SolraDor.Messenger;
using SharedDataLib.Mission;
using System.Timers;
using SharedDataLib.Mission.Enums;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.AI.Formations;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Allows an NPC to be escorted by an enemy and
    /// to collect information by killing the NPC.
    /// In a way, this component adds a secondary objective to target
    /// </summary>
    public class Escort : TurnUpdateableComponent, IAnimatorEventListener
    {
        /// <summary>
        /// Marker for "no time left to count". Being negative, it can be told apart from a
        /// countdown that has reached zero.
        /// </summary>
        private const float TimeLeftInvalid = -1f;

        /// <summary>
        /// Always returns false: this component handles no animator event.
        /// </summary>
        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            return false;
        }

        /// <summary>
        /// Makes sure enemies in range wait for a while and also to check if
        /// they split to use different ways on their journey
        /// </summary>
        private readonly SimpleGameTimer m_threateningCountdown;
        /// <summary>
        /// Paired with ResumePatrolDelay, the one delay value Init receives.
        /// </summary>
        private readonly SimpleGameTimer m_resumePatrolTimer;

        /// <summary>
        /// List of as threatening annotated enemies
        /// </summary>
        /// <remarks>
        /// Needed to remove the buff properly again.
        /// </remarks>
        private readonly BBList<EnemyCharacter> m_enemiesThreatening;

        /// <summary>
        /// List of all enemies that are in range of the escortee.
        /// </summary>
        private readonly BBList<EnemyCharacter> m_enemiesInRange;

        /// <summary>
        /// List of all enemies that arrived at their destination with this escortee.
        /// </summary>
        private readonly BBHashSet<EntityId> m_enemiesArrived;

        private bool m_active;
        private EntityId m_escortee;

        // Killing escorted
        private EntityId m_killer;

        #region Public Interface

        /// <summary>
        /// The arguments line up with CollectionRadius, MaxSurviveDuration, ResumePatrolDelay and
        /// EnemyCountCap below.
        /// </summary>
        public void Init(EntityId _escortee, float _collectionRadius, float _maxSurviveDuration, float _resumePatrolDelay, int _enemyCountCap)
        {
        }

        public override void DoTurnUpdate(int _deltaTurns)
        {

        }

        public override bool IsActive
        {
            set
            {

            }
        }

        /// <summary>
        /// These four have private setters, so only Escort can change them. Other code only reads
        /// them.
        /// </summary>
        public float CollectionRadius { private set; get; }
        public float MaxSurviveDuration { private set; get; }
        public float ResumePatrolDelay { private set; get; }
        public int EnemyCountCap { private set; get; }

        /// <summary>
        /// The killer has killed the escorted. That means the animation is about to be played.
        /// </summary>
        public bool IsEscorteeKilled { private set; get;}

        /// <summary>
        /// Like the other kill flags, this can only be set from inside Escort.
        /// </summary>
        public bool EscorteeGotHit { private set; get; }

        /// <summary>
        /// The killing animation is over.
        /// </summary>
        public bool HasEscorteeKillAnimEnded { private set; get;}

        /// <summary>
        /// Keyed by EntityId, matching m_enemiesArrived, which holds ids rather than characters.
        /// </summary>
        public void DeregisterArrivedEnemy(EntityId _enemyId)
        {

        }


        // Communicate with MissionDataManager_UI in LogicInterface, so that
        // HUD or Tactic or ... know the special escortee and kill state.
        public void StartKillEscortee(NpcCharacter _source)
        {
        }

        public void GetHitKillEscortee()
        {
        }

        /// <summary>
        /// Marks the point that HasEscorteeKillAnimEnded reports.
        /// </summary>
        public void EndKillEscortee()
        {
        }
        #endregion

        #region Local Helpers...

        /// <summary>
        /// Static and given only an id, so it works without any of this component's own state.
        /// </summary>
        private static void RemoveBuffFromEnemy(EntityId _enemyId)
        {
        }

        private void LetEnemiesThreatEscort()
        {
        }

        private void Reset()
        {
        }

        #endregion
    }
}
