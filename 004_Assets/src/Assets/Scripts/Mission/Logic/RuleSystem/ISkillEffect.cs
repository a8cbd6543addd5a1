namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    /// <summary>
    /// An effect that receives the payload of the skill that fired it.
    /// </summary>
    public interface ISkillEffect : IEffect, ISkillPayloadCarrier
    {
    }
}
