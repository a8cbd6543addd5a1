/*
 * Skill effect that takes the player out of combat with a fixed exit mode, but only while the
 * player participant is in combat. It keeps no running instance.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class ExitCombatSkillEffect<T> : SkillEffectBase<T, EntityIdSkillPayload> 
        where T : AssassinCharacter
    {
        /// <summary>
        /// Written to the combat controller just before the participant exits.
        /// </summary>
        private readonly ExitCombatMode m_exitCombatMode;

        /// <summary>
        /// Takes the player out of combat with the effect's exit mode.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            CombatController combat = CombatController.Instance;
            // No controller, no player participant, or not in combat: nothing happens, so repeated
            // applies are harmless.
            if (combat == null || combat.PlayerParticipant == null || !combat.PlayerParticipant.IsInCombat)
            {
                return null;
            }
            // Set before ExitCombat is called, so the mode is already in place while the
            // participant leaves combat.
            combat.PlayerExitCombatMode = m_exitCombatMode;
            combat.PlayerParticipant.ExitCombat();
            return null;
        }
    }
}
