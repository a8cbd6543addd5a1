/*
 * SkillEffectsWrapper variant whose PrepareEffect is empty, so effects are applied without any
 * payload being handed to them.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class MultipleTargetsSkillEffectsWrapper : SkillEffectsWrapper
    {
        protected override void PrepareEffect(IEffect _effect)
        {
        }

        private readonly BBList<EntityId> m_TargetEntitiyIds;
    }
}
