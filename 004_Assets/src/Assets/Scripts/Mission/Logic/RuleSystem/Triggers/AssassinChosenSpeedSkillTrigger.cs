/*
 * Category skill trigger for assassins that holds a movement speed, the same type that
 * ChooseAssassinSpeedSkillEffect sets.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using SharedBaseLib.Core;

    public class AssassinChosenSpeedSkillTrigger : CategorySkillTriggerBase<AssassinCharacter, ISkillPayload>
    {
        private readonly EMovementSpeed m_speed;
    }
}
