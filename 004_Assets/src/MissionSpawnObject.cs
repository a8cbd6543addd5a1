using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Entities;
using Database;
using SharedDataLib.Mission;

/// <summary>
/// The node where the mission spawns an object: the definition its TypeGuid names (a game id of the database).
/// </summary>
public class MissionSpawnObject : MissionSpawnEntity<MissionSpawnObjectData>
{
    /// <summary>
    /// Spawns the node's object; null when its type is unknown or makes no entity.
    /// </summary>
    public GameEntity Spawn()
    {
        MissionSpawnObjectData data = GetData();
        // With no database loaded, the current entity is returned (null if there is none) and
        // nothing is spawned.
        if (GameEntity != null || data == null || string.IsNullOrEmpty(data.TypeGuid) || GameDB.Instance == null)
        {
            return GameEntity;
        }
        return SpawnEntity(GameDB.Instance.GetDef<EntityData.IEntityDefinition>(new GameID(data.TypeGuid)));
    }
}
