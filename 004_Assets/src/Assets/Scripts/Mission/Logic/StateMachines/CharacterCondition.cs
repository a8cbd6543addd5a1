using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The condition a character is in: normal, or under an effect (stunned, knocked down, fleeing, greedy,
    /// seduced, confused...) that takes over its behaviour.
    /// </summary>
    public class CharacterCondition : StateMachineBase<Character, CharacterCondition>
    {
        /// <summary>
        /// Which reaction animations a character may play.
        /// </summary>
        public enum EAnimAllowed
        {
            None,
            Light,
            Heavy,
            All
        }

        public CharacterCondition()
        {
            AddState(EStateType.CharacterCondition_Normal);
            AddState(EStateType.CharacterCondition_StunningStrike);
            AddState(EStateType.CharacterCondition_Stunned);
            AddState(EStateType.CharacterCondition_Knockdowned);
            AddState(EStateType.CharacterCondition_SmokeBombed);
            AddState(EStateType.CharacterCondition_StickyBombPanic);
            AddState(FleeingConditionState.s_cState);
            AddState(GreedyConditionState.s_cState);
            AddState(EStateType.CharacterCondition_Seduced);
            AddState(EStateType.CharacterCondition_JackBoxed);
            AddState(EStateType.CharacterCondition_ThreatEscortee);
            AddState(EStateType.CharacterCondition_Confused);
            AddState(EStateType.CharacterCondition_LuredBySweetMusic);
            AddState(EStateType.CharacterCondition_OnBench);
            AddState(EStateType.CharacterCondition_Captured);
            InitialState = EStateType.CharacterCondition_Normal;
        }
    }
}
