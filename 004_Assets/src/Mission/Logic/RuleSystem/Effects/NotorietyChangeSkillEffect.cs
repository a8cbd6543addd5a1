namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.Utilities;

    public class NotorietyChangeSkillEffect<T> : SkillEffectBase<T, EntityIdSkillPayload>
        where T : ISkillsCarrier
    {
        private readonly float m_NotorietyMax;
    }
}
