using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Entities;
using Database;
using SharedDataLib.Mission;
using UnityEngine;

/// <summary>
/// The node where the mission places a static object (a cart, a haystack): the definition its TypeGuid names (a game
/// id of the database), scaled as the node says.
/// </summary>
public class MissionSpawnStaticObject : MissionSpawnEntity<MissionSpawnStaticObjectData>
{
    /// <summary>
    /// Spawns the node's static object; null when its type is unknown or makes no entity.
    /// </summary>
    public GameEntity Spawn()
    {
        // Returns the entity already spawned, so calling Spawn again never makes a second one.
        // Without data, a type or the database, it returns what it holds (null before any spawn).
        MissionSpawnStaticObjectData data = GetData();
        if (GameEntity != null || data == null || string.IsNullOrEmpty(data.TypeGuid) || GameDB.Instance == null)
        {
            return GameEntity;
        }
        GameEntity entity = SpawnEntity(GameDB.Instance.GetDef<EntityData.IEntityDefinition>(new GameID(data.TypeGuid)));
        if (entity != null && entity.GameObject != null)
        {
            // The scale applies only when the entity has a game object.
            entity.GameObject.transform.localScale = new Vector3(data.Scale.XFloat, data.Scale.YFloat, data.Scale.ZFloat);
        }
        return entity;
    }
}
