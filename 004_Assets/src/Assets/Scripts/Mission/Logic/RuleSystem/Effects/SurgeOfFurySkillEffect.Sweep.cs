/*
 * Sweep constants for the player's SurgeOfFury skill effect: a full 360-degree sweep that starts
 * at 180 degrees and lasts 0.600.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Entities;
    using Assets.Scripts.Mission.Logic.Stats;

    public partial class SurgeOfFurySkillEffect : SweepSkillEffectWrapperBase<PlayerCharacter, ISkillPayload, PlayerCharacter>
    {
        private const float StartAngle = 180.0f;
        private const float SweepAngle = 360f;
        private const float SweepDuration = 0.600f;
        private const float SweepExtraWidth = 0.125f;
    }
}
