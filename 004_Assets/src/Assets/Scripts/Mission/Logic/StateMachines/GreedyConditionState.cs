using System;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The greedy condition of a character: it goes from target to target (coins thrown by a skill) that the
    /// effect which made it greedy finds for it.
    /// </summary>
    public class GreedyConditionState : State<Character>
    {
        public static readonly GreedyConditionState s_cState = new GreedyConditionState { StateType = EStateType.CharacterCondition_Greedy };

        public class Payload : IPayload
        {
            public bool HasTarget { get; set; }

            public Vector3 Target { get; set; }

            /// <summary>
            /// Asked for a new target when the character has none.
            /// </summary>
            public Action<Payload> FindNewTarget { get; set; }

            /// <summary>
            /// Told when the character reached its target.
            /// </summary>
            public Action<Payload> ReachedTarget { get; set; }

            /// <summary>
            /// The character reached its target: the effect is told and a new target is wanted.
            /// </summary>
            public void OnTargetReached()
            {
                HasTarget = false;
                if (ReachedTarget != null)
                {
                    ReachedTarget(this);
                }
            }

            public void Reset()
            {
                HasTarget = false;
                Target = Vector3.zero;
                FindNewTarget = null;
                ReachedTarget = null;
            }
        }

        public override void Update(IStateMachine<Character> _stateMachine, int _deltaTurns)
        {
            var payload = base.Payload as Payload;
            if (payload != null && !payload.HasTarget && payload.FindNewTarget != null)
            {
                payload.FindNewTarget(payload);
            }
            base.Update(_stateMachine, _deltaTurns);
        }
    }
}
