using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;



namespace Assets.Scripts.Mission.Logic.Entities
{
    public class PlayerCharacter : AssassinCharacter, IParticipantCarrier, IDefinitionCarrier, ICharacterStateMachinesCarrier, IAssassinCharacterStateMachinesCarrier, IPlayerCharacterStateMachinesCarrier, IEntityStatsCarrier, IGameObjectProxyCarrier, IHighlightCarrier, IPlayerEventHandlerCarrier, ISpacialEntityCarrier, IStateMachinesCarrier, IUnityComponentCacheCarrier, IVisionCarrier, IMissionResultCarrier
    {
        public PlayerCharacterStateMachines PlayerCharacterStateMachines { private set; get; }

        public PlayerCharacter()
        {
            // The state machines are created and handed to the base before anything else, so
            // AlertLevel can read them from here on.
            PlayerCharacterStateMachines = new PlayerCharacterStateMachines();
            SetStateMachines(PlayerCharacterStateMachines);
            // The handler is given this character while it is still being constructed, after its
            // state machines are set.
            PlayerEventHandler = new PlayerEventHandler(this);
            // MissionResult is kept both as a property and as one of the character's components.
            MissionResult = new MissionResult();
            AddComponent(MissionResult);
        }

        /// <summary>
        /// What the player did in the mission, sent to the game server at its end.
        /// </summary>
        public MissionResult MissionResult { private set; get; }

        public PlayerEventHandler PlayerEventHandler { private set; get; }


        public override AssassinInteraction AssassinInteraction { protected set; get; }

        public CombatParticipantProxy CombatParticipantProxy { private set; get; }

        public Vision Vision { private set; get; }

        /// <summary>
        /// Whether an NPC is near enough for a crouched player to go unseen.
        /// </summary>
        public bool IsInCrouchRange { get; set; }

        /// <summary>
        /// Whether the player is hacking (until the hack succeeds).
        /// </summary>
        public bool m_isHacking;

        public override IStateMachine AlertLevel
        {
            // Gives null instead of throwing when the state machines are missing.
            get { return PlayerCharacterStateMachines != null ? PlayerCharacterStateMachines.PlayerAlertLevel : null; }
        }
    }
}
