using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using System;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// Applies only to an AssassinCharacter.
    /// </summary>
    public class SkillFiredSkillEffect : SkillEffectBase<AssassinCharacter, ISkillPayload>
    {
        private readonly Enum<SkillTypes> m_SkillType;

        /// <summary>
        /// Tells the assassin's skills that the skill of the effect's type has fired.
        /// </summary>
        protected override IEffectInstance Apply(AssassinCharacter _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Marks the carrier's own skills, never a target's.
            _entity.Skills.SetRuleApplied(m_SkillType);
            return null;
        }
    }
}
