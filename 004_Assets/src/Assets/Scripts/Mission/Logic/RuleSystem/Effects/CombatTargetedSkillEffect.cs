/*
 * Skill effect that switches the player's combat participant into the skill act behaviour, passing
 * the animation parameters of its combat rule. It keeps no running instance.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Animation;
    using Assets.Scripts.Mission.Logic.Combat;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.Utilities;

    public class CombatTargetedSkillEffect : ParticipantCarrierSkillEffectBase<PlayerCharacter, IEntityIdSkillPayload>
    {
        /// <summary>
        /// Supplies SkillParams; CombatSkillRuleBase implements this interface. The field is
        /// protected and not readonly.
        /// </summary>
        protected ICombatAnimationControllingRule m_rule;

        /// <summary>
        /// Makes the player's combat participant act the skill with the rule's animation parameters.
        /// </summary>
        protected override IEffectInstance Apply(PlayerCharacter _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Uses the combat controller's player participant, not the _entity argument. With no
            // controller, the participant is null.
            CombatParticipant player = CombatController.Instance != null ? CombatController.Instance.PlayerParticipant : null;
            // Nothing happens without both a player participant and a rule.
            if (player != null && m_rule != null)
            {
                player.SwitchBehaviour(ECombatBehaviourType.SkillAct, m_rule.SkillParams);
            }
            return null;
        }
    }
}
