using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public abstract partial class NpcCharacter : Character, ICharacterAiCarrier, INpcDefinitionCarrier, INpcStatsCarrier, INavAgentSurrogateCarrier
    {
        private readonly CharacterAi m_characterAi;
        private readonly NpcDefinition m_npcDefinition;
        private readonly NavAgentSurrogate m_navAgentSurrogate;
        private readonly SelectionCollider m_selectionCollider;

        protected NpcCharacter()
        {
            // Made in the constructor, so CharacterAi is never null.
            m_characterAi = new CharacterAi(this);
        }

        public CharacterAi CharacterAi
        {
            get { return m_characterAi; }
        }

        public NpcDefinition NpcDefinition
        {
            // When m_npcDefinition is null, the character definition is used if it is an
            // NpcDefinition, otherwise null.
            get { return m_npcDefinition ?? CharacterDefinition as NpcDefinition; }
        }

        public NpcStats NpcStats
        {
            // Null when the character stats are not NpcStats.
            get { return CharacterStats as NpcStats; }
        }

        public NavAgentSurrogate NavAgentSurrogate
        {
            get { return m_navAgentSurrogate; }
        }

        /// <summary>
        /// The NPC's awareness of the player (the awareness state machine of an aware NPC or an enemy; null for the others).
        /// </summary>
        public CharacterAwareness Awareness
        {
            get
            {
                // Null for NPCs whose state machines carry no awareness.
                var carrier = CharacterStateMachines as ICharacterAwarenessCarrier;
                return carrier != null ? carrier.CharacterAwareness : null;
            }
        }

        /// <summary>
        /// The icon the NPC shows on the map, as its mission node gives it (its Entity_MapIconType stat).
        /// </summary>
        public AcierProtocol.EMapIconType MapIconType { get; set; }

        /// <summary>
        /// What the other NPCs make of this one.
        /// </summary>
        public Satellite Satellite { get; } = new Satellite();

        /// <summary>
        /// The NPC's index among the entities (the slot of its id).
        /// </summary>
        public int GetEntityIndex()
        {
            return (int)Id.Slot;
        }

        /// <summary>
        /// How alert the NPC is of the player, after its awareness.
        /// </summary>
        public AlertState AlertState
        {
            get
            {
                var awareness = Awareness;
                // No awareness maps to Invalid and so to NONE, the same as any awareness state not
                // listed.
                switch (awareness != null ? awareness.CurrentStateType : EStateType.Invalid)
                {
                    // Low, High and Alarmed awareness rise to SUSPECTED, EXPOSED and CHASED.
                    case EStateType.CharacterAwareness_Low:
                        return AlertState.SUSPECTED;
                    case EStateType.CharacterAwareness_High:
                        return AlertState.EXPOSED;
                    case EStateType.CharacterAwareness_Alarmed:
                        return AlertState.CHASED;
                    default:
                        return AlertState.NONE;
                }
            }
        }
    }
}
