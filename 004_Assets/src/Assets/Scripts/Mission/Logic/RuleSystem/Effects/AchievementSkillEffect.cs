namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using AcierProtocol;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.UI;
    using SharedBaseLib.Core;

    /// <summary>
    /// Applies only to an AssassinCharacter and takes any skill payload.
    /// </summary>
    public class AchievementSkillEffect : SkillEffectBase<AssassinCharacter, ISkillPayload>
    {
        private readonly GameCenterManager.AchievementsList m_achievement;
        private readonly int m_increment;

        /// <summary>
        /// Achievements are reported by the game center stand-in, which this build does not have: nothing keeps running.
        /// </summary>
        protected override IEffectInstance Apply(AssassinCharacter _entity, IBuffedStatsCollectionHandle _stats)
        {
            // A null instance leaves nothing running after the apply.
            return null;
        }
    }
}
