using Assets.Scripts.Mission.Logic;
using UnityEngine;

/// <summary>
/// The entities of the loaded level, as the level design placed them.
/// </summary>
public static partial class LevelDesignEntities
{
    /// <summary>
    /// The entity of the level nearest to the given position; false when the level has none.
    /// </summary>
    public static bool FindNearestEntity(Vector3 _position, out IEntity _nearest)
    {
        // Set first so that a false return always leaves null.
        _nearest = null;
        // Starts at the largest float so the first entity checked always wins.
        float nearestDistanceSqr = float.MaxValue;

        MissionLogic.EntityContainer entities = MissionLogic.Instance.EntityRoot;
        foreach (EntityId id in entities.Entities)
        {
            IEntity entity = entities.GetEntity(id);
            // Entities without a game object cannot be placed, so they are skipped.
            if (entity == null || entity.GetGameObject() == null)
            {
                continue;
            }

            // Squared distances give the same order as distances without a square root.
            float distanceSqr = (entity.Position - _position).sqrMagnitude;
            // Strictly less, so on a tie the entity found first is kept.
            if (distanceSqr < nearestDistanceSqr)
            {
                nearestDistanceSqr = distanceSqr;
                _nearest = entity;
            }
        }

        return _nearest != null;
    }
}
