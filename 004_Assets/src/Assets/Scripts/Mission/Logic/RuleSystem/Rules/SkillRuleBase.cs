/*
 * Base for rules tied to a skill. The skill type comes from the rule definition, and the skill
 * definition, categories and frequency are looked up in SkillData on each read. GetSkillPayload
 * fetches the carrier's current payload for this skill as the type asked for.
 * ActivateCategoryCheckDuringActivity sets ActivityCondition on every trigger that supports it,
 * which makes RuleBase.MeetsActivityConditions test their categories.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.Definitions;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public abstract class SkillRuleBase<T> : RuleBase<T>, IRule, ISkillRule where T : IRulesCarrier, ISkillsCarrier
    {
        /// <summary>
        /// The rule that the definition describes, with its parameters.
        /// </summary>
        protected SkillRuleBase(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
            : base(_definition, _parameters)
        {
        }

        private readonly MaximumTriggeredSkillsTrigger<T, ISkillPayload> m_MaximumTriggeredSkillsTrigger;

        public Enum<SkillTypes> SkillType
        {
            get { return base.Definition.SkillType; }
        }

        public ISkillDefinition SkillDefinition
        {
            // Not cached: each read asks SkillData.Instance again for the definition of the skill
            // type.
            get { return SkillData.Instance.GetDefinition(this.SkillType); }
        }

        public ETriggerCategoryFlags SkillCategories
        {
            get { return this.SkillDefinition.Categories; }
        }

        public ETriggerFrequency SkillFrequency
        {
            get { return this.SkillDefinition.Frequency; }
        }

        public TPayload GetSkillPayload<TPayload>(ISkillsCarrier _entity) where TPayload : class, ISkillPayload
        {
            // The as cast gives null when the stored payload is of another type.
            return _entity.Skills.GetSkillPayload(this.SkillType) as TPayload;
        }

        /// <summary>
        /// Both lists are walked, since a trigger may be in either; triggers without the interface
        /// are left as they are.
        /// </summary>
        public void ActivateCategoryCheckDuringActivity()
        {
            foreach (ITrigger current in base.Triggers)
            {
                if (current is IActivityConditionTrigger)
                {
                    ((IActivityConditionTrigger)current).ActivityCondition = true;
                }
            }
            foreach (ITrigger current2 in base.MandatoryTriggers)
            {
                if (current2 is IActivityConditionTrigger)
                {
                    ((IActivityConditionTrigger)current2).ActivityCondition = true;
                }
            }
        }

        public void ActivateMaximumTriggeredSkillsCheckDuringActivity()
        {
        }

        protected override void PrepareTrigger(T _entity, ITrigger _trigger)
        {
        }

        protected override void PrepareEffect(T _entity, IEffect _effect)
        {
        }
    }
}
