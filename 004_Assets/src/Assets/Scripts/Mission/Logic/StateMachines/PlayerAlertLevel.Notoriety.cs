using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    using Entities;
    using Utilities;

    /// <summary>
    /// The player's alert level: anonymous, alerted or exposed, driven by the player's notoriety, which the
    /// NPCs' awareness and the player's actions raise and which decreases while the player is inconspicuous.
    /// The callbacks of the states, which PlayerAlertLevel.cs declares, are set by <see cref="InitializeStates"/>.
    /// </summary>
    public partial class PlayerAlertLevel : StateMachineBase<PlayerCharacter, PlayerAlertLevel>
    {
        /// <summary>
        /// The state of an alerted player (the NPCs chase the player).
        /// </summary>
        public const EStateType Alert = EStateType.CharacterAlertLevel_Alerted;

        /// <summary>
        /// The id of the game event raised when the notoriety decreases.
        /// </summary>
        private const int ALERT_LEVEL_CHANGED_EVENT_ID = (int)EStateMachineType.PlayerAlertLevel;

        /// <summary>
        /// How much the notoriety decreases on each update while the player is inconspicuous.
        /// </summary>
        private const float NOTORIETY_STEP_PER_UPDATE = 1f;

        /// <summary>
        /// The player's notoriety.
        /// </summary>
        private float m_notoriety;

        /// <summary>
        /// The player's notoriety (what the logic interface tells the UI).
        /// </summary>
        public float Notoriety
        {
            get { return m_notoriety; }
        }

        /// <summary>
        /// The notoriety is raised to at least this on the next update.
        /// </summary>
        private float m_increaseToNotoriety;

        /// <summary>
        /// The notoriety is lowered to at most this on the next update.
        /// </summary>
        private float m_decreaseToNotoriety = NotorietyRatio.MAX_VALUE;

        /// <summary>
        /// The notoriety an interaction of the player adds when it is witnessed (or not over in time).
        /// </summary>
        private float m_interactionNotoriety = 10f;

        /// <summary>
        /// The notoriety an interaction is lowered to when its witness is muted.
        /// </summary>
        private float m_interactionAvoidanceNotoriety = 5f;

        /// <summary>
        /// The least notoriety a witnessed execution in the air leaves.
        /// </summary>
        private float m_minimumNotorietyOnInteraction = 10f;

        /// <summary>
        /// Whether a registered interaction waits for <see cref="m_timer"/> to run out.
        /// </summary>
        private bool m_bInteractionTimerActive;

        /// <summary>
        /// How long a registered interaction may go on before it raises the notoriety by itself.
        /// </summary>
        private readonly SimpleGameTimer m_timer = new SimpleGameTimer(3f).SetName("InteractionTimer");

        /// <summary>
        /// The interactions that raise no notoriety when an NPC witnesses them, with how often each was muted.
        /// </summary>
        private readonly Dictionary<EInteractionReason, int> m_muteAlertLevelReason = new Dictionary<EInteractionReason, int>();

        /// <summary>
        /// States are added before InitializeStates, which sets their callbacks by state type.
        /// </summary>
        public PlayerAlertLevel()
        {
            AddState(Neutral.s_cState);
            AddState(EStateType.CharacterAlertLevel_Alerted);
            AddState(EStateType.CharacterAlertLevel_Exposed);
            InitializeStates();
            // The machine starts anonymous: Neutral's state type is the anonymous one.
            InitialState = Neutral.s_cState.StateType;
            // No interaction is registered at start.
            RegisteredInteraction = EInteractionReason.none;
        }

        /// <summary>
        /// Sets the callbacks of the states.
        /// </summary>
        partial void InitializeStates();

        /// <summary>
        /// Reports a change of the player's notoriety: its reason and, for a witness, the NPC and its awareness.
        /// </summary>
        private void SendNotoriety(params int[] _values)
        {
            // For example, notoriety 12.5 with values (5) logs "PlayerAlertLevel: notoriety 12.5
            // (5)"; witnesses pass the NPC index, reason and awareness state.
            Debug.Log(string.Format("{0}: notoriety {1:0.##} ({2})", GetType().Name, m_notoriety, string.Join(", ", _values)));
        }

        /// <summary>
        /// Reports that <paramref name="_witness"/> perceived the player (<paramref name="_perceived"/>) for a witness reason.
        /// </summary>
        private static void SendPerception(Satellite _perceived, Satellite _witness, int _witnessReason)
        {
            // A null perceived player is logged as not conspicuous.
            Debug.Log(string.Format("PlayerAlertLevel: perceived ({0}, {1}conspicuous)", (EWitnessReason)_witnessReason, _perceived != null && _perceived.IsConspicuous ? "" : "not "));
        }

        /// <summary>
        /// The player is not noticed.
        /// </summary>
        public class Neutral : State<PlayerCharacter>
        {
            /// <summary>
            /// This type is the fallback that UpdateAlertLevelFromNotoriety picks when no notoriety
            /// is left.
            /// </summary>
            public static readonly Neutral s_cState = new Neutral { StateType = EStateType.CharacterAlertLevel_Anonymous };
        }
    }
}
