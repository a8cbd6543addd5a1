namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using AcierProtocol;
    using Assets.Scripts.Animation;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.Utilities;

    public class AddCrowdHotspotSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        private readonly float m_DynmamicWeight;
        private readonly float m_Duration;
        private readonly float m_Radius;
        private readonly bool m_Flee;
        private readonly float m_TriggerRadius;
        private readonly float m_TriggerDuration;
        private readonly ReactionType m_TriggerReactionType;
    }
}
