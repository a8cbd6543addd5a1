/*
 * Effect that stops one of its carrier's skills at once. It acts on the carrier passed in and does
 * not consult any target id. SkillType has only a private setter, so its value is set within this
 * class.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class AbortSkillEffect : EffectBase<ISkillsCarrier>
    {
        private Enum<SkillTypes> m_SkillType;

        public Enum<SkillTypes> SkillType
        {
            get { return m_SkillType; }
            private set { m_SkillType = value; }
        }

        /// <summary>
        /// Aborts the skill of the effect's type on the carrier; nothing keeps running.
        /// </summary>
        protected override IEffectInstance Apply(ISkillsCarrier _entity, Assets.Scripts.Mission.Logic.Stats.IBuffedStatsCollectionHandle _stats)
        {
            _entity.Skills.AbortSkill(m_SkillType);
            return null;
        }
    }
}
