/*
 * Skill effect that sets the player's movement speed to a fixed value through the assassin's
 * LogicInterface component. It keeps no running instance.
 */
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

        /// <summary>
        /// Sets the assassin's chosen movement speed through its logic interface.
        /// </summary>
        protected override IEffectInstance Apply(AssassinCharacter _entity, IBuffedStatsCollectionHandle _stats)
        {
            // The component is searched for on each apply, not cached.
            LogicInterface logicInterface = _entity.FindComponent<LogicInterface>();
            // Without a LogicInterface component nothing changes, and the effect still returns
            // null.
            if (logicInterface != null)
            {
                logicInterface.SetPlayerSpeed(m_Speed);
            }
            return null;
        }
    }
}
