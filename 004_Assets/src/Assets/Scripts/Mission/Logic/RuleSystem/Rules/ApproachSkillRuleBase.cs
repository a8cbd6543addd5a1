/*
 * Base for skill rules of the assassin character that use an approach. The approach distances and
 * minimum height are read from the rule's skill definition, taken as an IApproachSkillDefinition.
 * Effects are listed only when the assassin has state machines and no weapon change is queued as
 * the next state of its main state machine.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.StateMachines;
using static Assets.Scripts.Mission.Definitions.SkillData;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
        public abstract class ApproachSkillRuleBase : SkillRuleBase<AssassinCharacter>, IRule, ISkillRule, IApproachSkillRule
        {
            /// <summary>
            /// The rule that the definition describes, with its parameters.
            /// </summary>
            protected ApproachSkillRuleBase(global::Assets.Scripts.Mission.Definitions.RuleData.IRuleDefinition _definition, global::System.Collections.Generic.IEnumerable<float> _parameters)
                : base(_definition, _parameters)
            {
            }

            public float ApproachMaxDistance
            {
                get { return this.ApproachDefinition.MaxDistance; }
            }

            public float ApproachMinDistance
            {
                get { return this.ApproachDefinition.MinDistance; }
            }

            public float ApproachMinHeight
            {
                get { return this.ApproachDefinition.MinHeight; }
            }

            public float ApproachStartDistance
            {
                get { return this.ApproachDefinition.StartDistance; }
            }

            private IApproachSkillDefinition ApproachDefinition
            {
                // An explicit cast, so a skill definition of another kind throws
                // InvalidCastException on any of the four approach reads.
                get { return (IApproachSkillDefinition)base.SkillDefinition; }
            }

            protected override void ApplyInternal(AssassinCharacter _entity, BBList<IEffect> _cumulatedEffects)
            {
                // When this check fails nothing is added, so a rule applied while a weapon change
                // is pending yields no effects.
                if (_entity.HasStateMachines && !_entity.StateMachinesHandle.NextStateComparer.HasNextState(EStateMachineType.MainStateMachine, EStateType.ChangeWeapon))
                {
                    base.ApplyInternal(_entity, _cumulatedEffects);
                    return;
                }
            }
        }
}
