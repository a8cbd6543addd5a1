using static Assets.Scripts.Mission.Definitions.SkillData;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// A skill the player carries, as its button sees it: its definition and whether its activation's data is used up.
    /// </summary>
    public interface ISkillComponent
    {
        ISkillDefinition GetSkillDefinition();

        bool AllActivationDataConsumed { get; }

        /// <summary>Whether the skill is cooling down (used, not yet usable again).</summary>
        bool InCooldown { get; }

        /// <summary>The turn the skill's cool-down ends.</summary>
        int CoolDownEnd { get; }
    }
}
