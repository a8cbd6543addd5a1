using Assets.Scripts.Mission.AI.NpcBehavior;

namespace Assets.Scripts.Mission.AI.Knowledge
{
    /// <summary>
    /// Knowledge component: what the NPC knows about its current target.
    /// </summary>
    public class TargetKnowledge : NpcBehaviorComponent
    {
        #region CONSTRUCTION

        /// <summary>
        /// Constructor.
        /// </summary>
        public TargetKnowledge(NpcTreeHolder _npcTreeHolder)
            : base(_npcTreeHolder)
        {
        }

        #endregion // CONSTRUCTION

        /// <summary> How far an NPC notices the player. </summary>
        public const float DetectionRange = Assets.Scripts.Mission.Logic.LogicConstants.MaxEnemyAwareDistance;

        /// <summary>
        /// Whether the player is within the NPC's detection range.
        /// </summary>
        public bool InRangeNotHiding()
        {
            Assets.Scripts.Mission.Logic.Entities.PlayerCharacter player = LogicMain.PlayerEntity;
            // Compares squared distances to avoid a square root, and the bound is inclusive. With
            // a range of 10, a player 10 units away counts (100 <= 100) but 10.1 does not
            // (102.01). A missing or dead player never counts.
            return player != null && !player.IsDead
                && (player.Position - NpcRuntimeData.NpcCharacter.Position).sqrMagnitude <= DetectionRange * DetectionRange;
        }

        /// <summary>
        /// Whether the player draws attention: alerted or exposed.
        /// </summary>
        public bool InAlertedOrExposed()
        {
            Assets.Scripts.Mission.Logic.Entities.PlayerCharacter player = LogicMain.PlayerEntity;
            // A missing player or missing alert level yields false instead of throwing.
            Assets.Scripts.Mission.Logic.StateMachines.IStateMachine alertLevel = player != null ? player.AlertLevel : null;
            return alertLevel != null
                && (alertLevel.CurrentStateType == Assets.Scripts.Mission.Logic.StateMachines.EStateType.CharacterAlertLevel_Alerted
                    || alertLevel.CurrentStateType == Assets.Scripts.Mission.Logic.StateMachines.EStateType.CharacterAlertLevel_Exposed);
        }
    }
}
