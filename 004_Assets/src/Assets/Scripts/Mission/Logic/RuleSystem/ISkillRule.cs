/*
 * Skill rule contract: the skill type and definition, the categories and frequency the skill
 * applies to, and typed payload retrieval for a skills carrier.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    using Assets.Scripts.Mission.Logic.Components;
    using static Assets.Scripts.Mission.Definitions.SkillData;
    using Assets.Scripts.Mission.UI.LogicInterface;
    using Assets.Scripts.Mission.Utilities;

    public interface ISkillRule : IRule
    {
        Enum<SkillTypes> SkillType { get; }
        ISkillDefinition SkillDefinition { get; }
        ETriggerCategoryFlags SkillCategories { get; }
        ETriggerFrequency SkillFrequency { get; }

        /// <summary>
        /// TPayload is constrained to a class, so a missing payload can come back as null.
        /// </summary>
        TPayload GetSkillPayload<TPayload>(ISkillsCarrier _entity) where TPayload : class, ISkillPayload;
    }
}
