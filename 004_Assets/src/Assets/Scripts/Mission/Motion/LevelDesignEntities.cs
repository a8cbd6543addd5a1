using System.Collections.Generic;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

/// <summary>
/// The entities of the loaded level, as the level design placed them.
/// </summary>
public static class LevelDesignEntities
{
    /// <summary>
    /// The players' characters among the level's entities.
    /// </summary>
    public static IList<PlayerCharacter> Players
    {
        get
        {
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
        if (entity == null)
        {
            return null;
        }

        if (EntityManager.Instance != null)
        {
            EntityManager.Instance.AddEntity(entity);
        }
        MissionLogic.Instance.EntityRoot.Add(entity);
        return entity;
    }

    /// <summary>
    /// The entity of the level nearest to the given position; false when the level has none.
    /// </summary>
    public static bool FindNearestEntity(Vector3 _position, out IEntity _nearest)
    {
        _nearest = null;
        float nearestDistanceSqr = float.MaxValue;

        MissionLogic.EntityContainer entities = MissionLogic.Instance.EntityRoot;
        foreach (EntityId id in entities.Entities)
        {
            IEntity entity = entities.GetEntity(id);
            if (entity == null || entity.GetGameObject() == null)
            {
                continue;
            }

            float distanceSqr = (entity.Position - _position).sqrMagnitude;
            if (distanceSqr < nearestDistanceSqr)
            {
                nearestDistanceSqr = distanceSqr;
                _nearest = entity;
            }
        }

        return _nearest != null;
    }
}
