using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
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
            State = new CurrentState(this);
            GeneralUpdate = OnUpdateGeneric;
        }

        /// <summary>
        /// The awareness states an NPC's awareness rises through, one a turn, while it sees the player.
        /// </summary>
        private static readonly EStateType[] s_cRisingStates =
        {
            EStateType.CharacterAwareness_Unaware,
            EStateType.CharacterAwareness_Low,
            EStateType.CharacterAwareness_High,
            EStateType.CharacterAwareness_Alarmed
        };

        /// <summary>
        /// Each turn an NPC looks for the player (its detection range) and its awareness rises a state towards the one
        /// the range leads to; then an NPC that suspects the player tells the player's alert level (through the event
        /// broadcaster) the awareness state it is in: suspected while its awareness is low, exposed while high, chased
        /// while alarmed.
        /// </summary>
        private static void OnUpdateGeneric(IStateMachine<AwareInteractionCharacter> _stateMachine, IPayload _payload, IState<AwareInteractionCharacter> _currentState)
        {
            AwareInteractionCharacter owner = _stateMachine.Owner;
            var awareness = _stateMachine as CharacterAwareness;
            if (awareness != null && owner != null && !owner.IsDead && LogicMain.PlayerEntity != null)
            {
                CharacterDetectionStatsComputationHelper.UpdateDetectionStats(owner, LogicMain.PlayerEntity);
                int current = System.Array.IndexOf(s_cRisingStates, awareness.CurrentStateType);
                int reached = System.Array.IndexOf(s_cRisingStates, GetDetectionAwarenessStateType(awareness.DetectionRange));
                if (reached > current)
                {
                    awareness.ChangeState(s_cRisingStates[current + 1]);
                }
            }
            EStateType awarenessStateType = GetPlayerAwarenessStateType(_stateMachine.CurrentStateType);
            if (owner != null && !owner.IsDead && awarenessStateType != EStateType.NONE)
            {
                SolraDor.Messenger.EventManager.Broadcaster.PostMessage(awarenessStateType, owner);
            }
        }

        /// <summary>
        /// The awareness a player seen in the detection range leads to: alarmed in the close range, high in the normal
        /// range, low in the extended range; none (unaware) far away.
        /// </summary>
        private static EStateType GetDetectionAwarenessStateType(EDetectionRange _range)
        {
            switch (_range)
            {
                case EDetectionRange.Close:
                    return EStateType.CharacterAwareness_Alarmed;
                case EDetectionRange.Normal:
                    return EStateType.CharacterAwareness_High;
                case EDetectionRange.Extended:
                    return EStateType.CharacterAwareness_Low;
                default:
                    return EStateType.CharacterAwareness_Unaware;
            }
        }

        /// <summary>
        /// The awareness state, as the player's alert level sees it, of an NPC in the state.
        /// </summary>
        private static EStateType GetPlayerAwarenessStateType(EStateType _stateType)
        {
            switch (_stateType)
            {
                case EStateType.CharacterAwareness_Low:
                    return EStateType.SUSPECTED;
                case EStateType.CharacterAwareness_High:
                    return EStateType.EXPOSED;
                case EStateType.CharacterAwareness_Alarmed:
                    return EStateType.CHASED;
                default:
                    return EStateType.NONE;
            }
        }

        /// <summary>
        /// The current state of a machine, as a value.
        /// </summary>
        public class CurrentState
        {
            private readonly CharacterAwareness m_awareness;

            public CurrentState(CharacterAwareness _awareness)
            {
                m_awareness = _awareness;
            }

            public State<AwareInteractionCharacter> CurrentValue
            {
                get { return m_awareness.GetState(m_awareness.CurrentStateType); }
            }
        }

        private readonly List<EWitnessReason> m_witnessReasons = new List<EWitnessReason>();

        private readonly HashSet<EInteractionReason> m_interactionReasons = new HashSet<EInteractionReason>();

        /// <summary>
        /// The NPC's current awareness state.
        /// </summary>
        public CurrentState State { get; private set; }

        /// <summary>
        /// How much the NPC suspects the player: none while unaware, up to 3 when alarmed.
        /// </summary>
        public float SuspicionLevel
        {
            get
            {
                switch (CurrentStateType)
                {
                    case EStateType.CharacterAwareness_Low:
                        return 1f;
                    case EStateType.CharacterAwareness_High:
                        return 2f;
                    case EStateType.CharacterAwareness_Alarmed:
                        return 3f;
                    default:
                        return 0f;
                }
            }
        }

        /// <summary>
        /// The detection range the NPC saw the player in at its last turn (far away while it does not see it).
        /// </summary>
        public EDetectionRange DetectionRange { get; set; } = EDetectionRange.FarAway;

        /// <summary>
        /// Whether the player knows of the NPC (has spotted it).
        /// </summary>
        public bool IsKnownToPlayer { get; set; }

        /// <summary>
        /// Whether the NPC is aware enough to see that the player is exposed.
        /// </summary>
        public bool IsAwareOfExposedStatus
        {
            get { return CurrentStateType == EStateType.CharacterAwareness_High || CurrentStateType == EStateType.CharacterAwareness_Alarmed; }
        }

        /// <summary>
        /// The entourage member the NPC saw being attacked, if any.
        /// </summary>
        public AssassinEntourageWitness EntourageWitness { get; set; }

        /// <summary>
        /// Why the NPC witnessed the player (the reasons it gathered).
        /// </summary>
        public IList<EWitnessReason> GetWitnessReasons(object _context)
        {
            return m_witnessReasons;
        }

        public AssassinEntourageWitness GetAssassinEntourageWitnessIfExist()
        {
            return EntourageWitness;
        }

        /// <summary>
        /// The interactions of the player that drew the NPC's attention.
        /// </summary>
        public ICollection<EInteractionReason> GetInteractionReasons()
        {
            return m_interactionReasons;
        }

        public bool HasBeenAttractedByInteraction(EInteractionReason _interactionReason)
        {
            return m_interactionReasons.Contains(_interactionReason);
        }
    }
}
