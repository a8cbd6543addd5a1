/*
 * Skill effect that removes a set of skills from its target at once and leaves no instance
 * running. The getter fills a shared static list with skill types, and each listed skill is
 * removed from the target, or from the carrier when no target is found.
 */
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class RemoveSkillsSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        private readonly System.Action<ISkillsCarrier, BBList<Utilities.Enum<UI.LogicInterface.SkillTypes>>> m_SkillsGetter;
        private static readonly BBList<Utilities.Enum<UI.LogicInterface.SkillTypes>> s_SkillTypeList = new BBList<Utilities.Enum<UI.LogicInterface.SkillTypes>>();

        /// <summary>
        /// Removes from the target every skill the getter lists.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            ISkillsCarrier target = EffectTargetHelper.GetTargetEntity<ISkillsCarrier>(_entity, TargetEntityId) ?? _entity;
            // The static list is shared by all uses of this closed generic type, so it is cleared
            // before it is filled and again afterwards, leaving it empty between calls.
            s_SkillTypeList.Clear();
            m_SkillsGetter(target, s_SkillTypeList);
            foreach (Utilities.Enum<UI.LogicInterface.SkillTypes> skillType in s_SkillTypeList)
            {
                target.Skills.RemoveSkill(skillType);
            }
            s_SkillTypeList.Clear();
            return null;
        }
    }
}
