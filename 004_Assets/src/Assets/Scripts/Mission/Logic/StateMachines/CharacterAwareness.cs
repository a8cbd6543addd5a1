using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// How aware an NPC is of the player: unaware, low, high, alarmed.
    /// </summary>
    public class CharacterAwareness : StateMachineBase<AwareInteractionCharacter, CharacterAwareness>
    {
        /// <summary>
        /// The state an NPC in combat is in.
        /// </summary>
        public const EStateType Combat = EStateType.CharacterAwareness_Alarmed;

        /// <summary>
        /// What an NPC is aware of: an entity and where it was last seen.
        /// </summary>
        public class Target
        {
            public EntityId EntityId { get; set; }

            public Vector3 LastKnownPosition { get; set; }
        }

        public CharacterAwareness()
        {
            AddState(EStateType.CharacterAwareness_Undefined);
            AddState(EStateType.CharacterAwareness_Unaware);
            AddState(EStateType.CharacterAwareness_Low);
            AddState(EStateType.CharacterAwareness_High);
            AddState(AlarmedState.s_cState);
            InitialState = EStateType.CharacterAwareness_Unaware;
        }
    }
}
