/*
 * Category trigger for characters whose categories always include Birth, since the setter adds it
 * to any value: setting Roaming stores Roaming | Birth.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
        public class BirthTrigger<T> : CategoryTriggerBase<T> where T : Character, IRulesCarrier
        {
            public override ETriggerCategoryFlags Categories
            {
                protected set
                {
                    this.m_Categories = (value | ETriggerCategoryFlags.Birth);
                }
            }
        }
}
