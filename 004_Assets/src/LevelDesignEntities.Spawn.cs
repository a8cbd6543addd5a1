using System.Collections.Generic;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;

/// <summary>
/// The level's players and the characters the mission spawns in it.
/// </summary>
public static partial class LevelDesignEntities
{
    /// <summary>
    /// The players' characters among the level's entities.
    /// </summary>
    public static IList<PlayerCharacter> Players
    {
        get
        {
            // A new list on every read, in the container's order. Callers may change it freely.
            List<PlayerCharacter> players = new List<PlayerCharacter>();
            MissionLogic.EntityContainer entities = MissionLogic.Instance.EntityRoot;
            foreach (EntityId id in entities.Entities)
            {
                PlayerCharacter player = entities.GetEntity(id) as PlayerCharacter;
                if (player != null)
                {
                    players.Add(player);
                }
            }
            return players;
        }
    }

    /// <summary>
    /// Makes the living entity (character) the definition stands for, gives it its id and adds it to the level's
    /// entities; null when the definition makes none.
    /// </summary>
    public static IEntity CreateLivingEntity(EntityData.IEntityDefinition _definition)
    {
        Entity entity = EntityFactory.Create(_definition);
        // When the factory makes nothing, nothing is registered and no game object is created.
        if (entity == null)
        {
            return null;
        }

        // The entity manager may be absent. The entity then goes only into the mission's root
        // container.
        if (EntityManager.Instance != null)
        {
            EntityManager.Instance.AddEntity(entity);
        }
        MissionLogic.Instance.EntityRoot.Add(entity);
        // the character pool's game object stands in for the NPC's: the entity's components attach to its wrapper
        var gameObjectEntity = entity as GameObjectEntity;
        if (gameObjectEntity != null)
        {
            // Each call makes a new game object named after the entity's runtime type, so entities
            // of one type share a name.
            gameObjectEntity.AttachGameObject(new UnityEngine.GameObject(entity.GetType().Name).AddComponent<EntityWrapperComponent>());
        }
        return entity;
    }
}
