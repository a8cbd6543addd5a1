namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Mission.Logic.Combat;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;

    public class WeaponDamageSkillEffect<T, TPayload> : ParticipantCarrierSkillEffectBase<T, TPayload>
        where T : ISkillsCarrier, IParticipantCarrier
        where TPayload : ISkillPayload
    {
        private readonly EApplyDamageFlags m_flags;
    }
}
