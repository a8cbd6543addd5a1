using System.Collections.Generic;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    using Entities;

    /// <summary>
    /// The player's main state machine: roaming, combat, parcour, hiding, interacting, being chased,
    /// assassinating, dead. The states whose classes PlayerMain.cs declares are added, with its
    /// callbacks, by <see cref="InitializeStates"/>.
    /// </summary>
    public partial class PlayerMain : StateMachineAnimListeningBase<AssassinCharacter, PlayerMain>
    {
        /// <summary>
        /// The state of a dead player.
        /// </summary>
        public const EStateType Dead = EStateType.Character_Dead;

        /// <summary>
        /// The kind of floor the player walks on (the footsteps sound after it).
        /// </summary>
        public enum EFloorType
        {
            Ground,
            Rooftop
        }

        /// <summary>
        /// Whether the hidden blades retract when an assassination's gamepad button is released.
        /// </summary>
        public static bool RetractHiddenBladeOnRelease = true;

        /// <summary>
        /// The animations still to play before combat may go on; each entry into combat adds this many.
        /// </summary>
        private int m_AnimsToConsume;

        /// <summary>
        /// Each assassination entry sets m_AnimsToConsume to this value. Each combat update adds it
        /// once the count has dropped to zero or below.
        /// </summary>
        private int m_nextOnEnterCombatIncrement = 1;

        /// <summary>
        /// The locomotion state (its uid) that was current when the chase began, restored when it ends.
        /// </summary>
        private int? m_stateMachSaved;

        /// <summary>
        /// True while the chased indicator timer runs. It is cleared when the timer expires.
        /// </summary>
        private bool m_isInsideChasedTimer;

        /// <summary>
        /// How long the chased indicator shows once the player is pursued.
        /// </summary>
        private readonly SimpleGameTimer m_chasedIndicatorTimer = new SimpleGameTimer(5f).SetName("ChasedIndicatorTimer");

        /// <summary>
        /// Whether the overridden interaction labels stay until they are restored, rather than for one frame.
        /// </summary>
        public bool OverridingInteractionPersisitent { get; set; }

        /// <summary>
        /// The interactions whose labels are overridden, with their labels.
        /// </summary>
        private readonly InteractionLabelOverrides m_overridingInteractions = new InteractionLabelOverrides();

        /// <summary>
        /// The interactions whose overridden labels are restored on this update.
        /// </summary>
        private readonly List<InteractionPoint> m_overrideInteractionThisFrame = new List<InteractionPoint>();

        /// <summary>
        /// Whether the place the player was in was lit, when last checked during a chase.
        /// </summary>
        private EStealthZoneType m_lastStealthZone;

        /// <summary>
        /// The NPC that last saw the player while suspecting the player.
        /// </summary>
        private NpcCharacter m_lastSawSuspected;

        /// <summary>
        /// These states must be added before InitializeStates, because it sets callbacks on them
        /// with SetCallbacks. InitialState is set last, once every state exists.
        /// </summary>
        public PlayerMain()
        {
            AddState(Roaming.s_cState);
            AddState(CombatAttempt.s_cState);
            AddState(EStateType.Generic_WaitingForAnim);
            AddState(EStateType.PlayerMain_HidingInObjectExitAndMoveTo);
            // States given a payload here use that instance, of the listed type, as their payload.
            AddState(EStateType.PlayerMain_NpcInteraction, new WaitingOnCheckerPayload());
            AddState(EStateType.PlayerMain_BeingChased);
            AddState(EStateType.PlayerMain_AssassinationStealth, new AssassinationStealthPayload());
            AddState(EStateType.PlayerMain_AssassinationLeap, new AssassinationLeapPayload());
            AddState(EStateType.PlayerMain_AssassinationAir, new AssassinationAirPayload());
            AddState(Dead);
            AddState(InactiveHacking.s_cState);
            InitializeStates();
            InitialState = Roaming.s_cState.StateType;
        }

        /// <summary>
        /// Adds the states that PlayerMain.cs declares and sets the callbacks of all states.
        /// </summary>
        partial void InitializeStates();

        /// <summary>
        /// A skill used by the player while hidden brings the player out of hiding.
        /// </summary>
        private void EventHandler(SkillEvent _event)
        {
            // Events for other entities are ignored. So is every event before the machine has an
            // owner.
            if (Owner == null || _event.EntityId.CompareTo(Owner.Id) != 0)
            {
                return;
            }
            // A skill used in any other state is ignored. The change is scheduled, not made inside
            // the handler.
            if (CurrentStateType == EStateType.PlayerMain_HidingInObject || CurrentStateType == EStateType.PlayerMain_HidingInPatrol)
            {
                ScheduleStateChange(Roaming.s_cState.StateType);
            }
        }

        #region states

        /// <summary>
        /// The player moves freely.
        /// </summary>
        public class Roaming : State<AssassinCharacter>
        {
            /// <summary>
            /// Roaming is keyed by the CombatCharacterMain roaming type, and InitialState reads it
            /// from here.
            /// </summary>
            public static readonly Roaming s_cState = new Roaming { StateType = EStateType.CombatCharacterMain_Roaming };

            protected override IPayload CreatePayload()
            {
                return new GeneralPayload();
            }
        }

        /// <summary>
        /// The player leaves combat: waits for the animation of the attempt to end.
        /// </summary>
        public class CombatAttempt : CallbackDelayState<AssassinCharacter>
        {
            /// <summary>
            /// This is a separate state from Generic_WaitingForAnim: it uses the cancelable wait
            /// type.
            /// </summary>
            public static readonly CombatAttempt s_cState = new CombatAttempt { StateType = EStateType.Generic_WaitingForAnimCancelable };
        }

        /// <summary>
        /// The player's hacking is cut short (an arrow hit what the player interacted with).
        /// </summary>
        public class InactiveHacking : State<AssassinCharacter>
        {
            public static readonly InactiveHacking s_cState = new InactiveHacking { StateType = EStateType.PlayerMain_InactiveHacking };
        }

        /// <summary>
        /// The climbing of a rooftop garden, a sequence of states of its own.
        /// </summary>
        public static class ClimbingRooftopStateMachine
        {
        }

        #endregion

        /// <summary>
        /// Interactions with their overridden labels, in the order they were overridden.
        /// </summary>
        private class InteractionLabelOverrides
        {
            /// <summary>
            /// A list keeps the order of overriding. Set removes any earlier entry first, so each
            /// interaction appears at most once, at the position of its latest override.
            /// </summary>
            private readonly List<KeyValuePair<InteractionPoint, string>> m_overrides = new List<KeyValuePair<InteractionPoint, string>>();

            public int Count
            {
                get { return m_overrides.Count; }
            }

            public InteractionPoint KeyAt(int _index)
            {
                return m_overrides[_index].Key;
            }

            /// <summary>
            /// The label of the <paramref name="_index"/>th interaction.
            /// </summary>
            public string this[int _index]
            {
                get { return m_overrides[_index].Value; }
            }

            /// <summary>
            /// Overriding an interaction again replaces its label and moves it to the end. Example:
            /// with A then B, Set(A) gives B then A.
            /// </summary>
            public void Set(InteractionPoint _interaction, string _label)
            {
                Remove(_interaction);
                m_overrides.Add(new KeyValuePair<InteractionPoint, string>(_interaction, _label));
            }

            public void Remove(InteractionPoint _interaction)
            {
                // Removing an interaction that has no override does nothing.
                m_overrides.RemoveAll(_override => _override.Key == _interaction);
            }
        }

        #region payloads

        /// <summary>
        /// The payload of a state that waits for a checker (an interaction with an object or an NPC) to finish.
        /// </summary>
        public class WaitingOnCheckerPayload : PredicateCallbackPayload
        {
        }

        /// <summary>
        /// The payload of an assassination: its target.
        /// </summary>
        public class AssassinationPayload : GeneralPayload
        {
            public Character Target { get; set; }

            /// <summary>
            /// The target is cleared so a reused payload does not carry an earlier assassination's
            /// target.
            /// </summary>
            public override void Reset()
            {
                base.Reset();
                Target = null;
            }
        }

        public class AssassinationStealthPayload : AssassinationPayload
        {
        }

        public class AssassinationLeapPayload : AssassinationPayload
        {
        }

        public class AssassinationAirPayload : AssassinationPayload
        {
        }

        #endregion
    }
}
