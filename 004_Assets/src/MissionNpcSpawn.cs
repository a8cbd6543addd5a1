using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Database;
using SharedDataLib.Mission;

/// <summary>
/// The node where the mission spawns an NPC: the NPC definition its TypeGuid names (a game id of the database).
/// </summary>
public class MissionNpcSpawn : MissionSpawnEntity<MissionNpcSpawnData>
{
    /// <summary>
    /// Spawns the node's NPC with its role components (the map icon the node gives); null when its type is unknown.
    /// </summary>
    public GameEntity Spawn()
    {
        MissionNpcSpawnData data = GetData();
        // A node that already has its entity returns it rather than spawning a second. With no
        // data or no type, the current entity is returned, which is null.
        if (GameEntity != null || data == null || string.IsNullOrEmpty(data.TypeGuid))
        {
            return GameEntity;
        }
        // The TypeGuid string is turned into the GameID the database is keyed by.
        NpcData.INpcDefinition definition = NpcData.Instance.GetDefinition(new GameID(data.TypeGuid));
        GameEntity entity = SpawnEntity(definition);
        // Only an NpcCharacter gets the NPC setup and map icon. Any other entity is returned
        // without them.
        NpcCharacter npc = entity as NpcCharacter;
        if (npc != null)
        {
            SpawnHelper.PostSetupNpc(npc, true, data.MapIcon);
        }
        return entity;
    }
}
