/*
 * Category skill trigger for assassins with an entity id payload and a minimum height setting.
 */
using Assets.Scripts.Engine;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    public class AboveTargetTrigger : CategorySkillTriggerBase<AssassinCharacter, IEntityIdSkillPayload>
    {
        private readonly float m_MinHeight;
    }
}
