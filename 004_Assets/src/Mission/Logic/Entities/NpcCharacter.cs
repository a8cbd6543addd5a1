using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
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

        public CharacterAi CharacterAi
        {
            get { return m_characterAi; }
        }

        public NpcDefinition NpcDefinition
        {
            get { return m_npcDefinition ?? CharacterDefinition as NpcDefinition; }
        }

        public NpcStats NpcStats
        {
            get { return CharacterStats as NpcStats; }
        }

        public NavAgentSurrogate NavAgentSurrogate
        {
            get { return m_navAgentSurrogate; }
        }
    }
}
