using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// The carriers of a non-player character: its AI, definition, stats and navigation surrogate
    /// </summary>
    public abstract partial class NpcCharacter
    {
        public CharacterAi CharacterAi
        {
            get { return m_characterAi; }
        }

        public NpcDefinition NpcDefinition
        {
            get { return m_npcDefinition; }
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
