namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Stats;

    public class ChooseAssassinSpeedSkillEffect<TPayload> : SkillEffectBase<AssassinCharacter, TPayload>
        where TPayload : ISkillPayload
    {
        private readonly EMovementSpeed m_Speed;
    }
}
