using System.Collections.Generic;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The definitions the game's data holds, whatever the mission.
    /// </summary>
    public static class GlobalDefinitions
    {
        /// <summary>
        /// The NPC definitions, one per NPC type.
        /// </summary>
        public static IEnumerable<NpcData.NpcDefinition> Npcs
        {
            get
            {
                NpcData data = NpcData.Instance;
                foreach (NpcData.NpcType type in data.Types)
                {
                    NpcData.NpcDefinition definition = data.GetDefinition(type) as NpcData.NpcDefinition;
                    if (definition != null)
                    {
                        yield return definition;
                    }
                }
            }
        }
    }
}
