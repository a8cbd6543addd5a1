/*
 * Skill effect that, when applied to a player character, hands itself to the skill act behaviour
 * active on the combat controller's player participant. It carries four reaction settings: a state
 * condition, an animator event, whether reacting is allowed and the allowed reaction animation
 * type. The receiver gets the whole effect. If there is no combat controller or no player
 * participant, or the active behaviour is not a SkillActBehaviour, applying the effect does
 * nothing.
 */
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using static Assets.Scripts.Mission.Logic.StateMachines.CharacterCondition;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.StateMachines.CharacterCondition;
using Assets.Scripts.Mission.Logic.Stats;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects {
    /// <summary>
    /// The generic arguments fix the carrier to PlayerCharacter and the payload to an entity-id
    /// payload.
    /// </summary>
    public class CombatReactSkillEffect : ParticipantCarrierSkillEffectBase<PlayerCharacter, IEntityIdSkillPayload> {
        
        /// <summary>
        /// All four settings have private setters, so only this class can assign them; the
        /// receiving behaviour can only read them.
        /// </summary>
        public EStateType Condition { get; private set; }
        public AnimatorEventType AnimatorEvent { get; private set; }
        public bool AllowReact { get; private set; }
        public EAnimAllowed ReactAnimType { get; private set; }

        /// <summary>
        /// Hands the effect to the player's skill act behaviour, which makes the target react.
        /// </summary>
        protected override IEffectInstance Apply(PlayerCharacter _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Checks the singleton for null first, so applying the effect outside combat gives a
            // null participant instead of throwing.
            CombatParticipant player = CombatController.Instance != null ? CombatController.Instance.PlayerParticipant : null;
            // "as" yields null when the active behaviour is some other type, and the next check
            // treats that the same as having no player.
            SkillActBehaviour act = player != null ? player.ActiveBehaviour as SkillActBehaviour : null;
            if (act != null)
            {
                act.OnReactSkillEffectEvent(this);
            }
            // Returns null on every path, whether or not a behaviour received the effect, so no
            // effect instance remains for it.
            return null;
        }
    } 
}
