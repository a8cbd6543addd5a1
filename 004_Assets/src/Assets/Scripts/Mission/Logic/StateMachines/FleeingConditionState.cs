using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The fleeing condition of a character: it runs away from what frightened it.
    /// </summary>
    public class FleeingConditionState : State<Character>
    {
        public static readonly FleeingConditionState s_cState = new FleeingConditionState { StateType = EStateType.CharacterCondition_Fleeing };

        /// <summary>
        /// Why the character flees (as the AI's flee action tells it).
        /// </summary>
        public enum Reason
        {
            Default,
            StrikingAssassination,
            FleeFromCombat,
            FleeFromCapture,
            BombExplosion,
            WalkFromCombat
        }

        public class Payload : IPayload
        {
            public Reason FleeingReason { get; set; }

            public void Reset()
            {
                FleeingReason = Reason.Default;
            }
        }
    }
}
