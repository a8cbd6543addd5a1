/*
 * Parameter container recording the active combat behaviour type; its default constant is Invalid,
 * and the value is exposed for writing only.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.Logic.Combat.AI;

namespace Assets.Scripts.Mission.Logic.Combat.AI.Parameters
{
    public class ActiveCombatBehaviorParameters : ParameterContainer
    {
        public const ECombatBehaviourType DefaultBehaviorType = ECombatBehaviourType.Invalid;
        private ECombatBehaviourType _value;

        public ECombatBehaviourType Value
        {
            set { _value = value; }
        }
    }
}
