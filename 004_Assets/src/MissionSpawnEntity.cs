using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Mission;
using SharedDataLib.Mission;
using UnityEngine;

/// <summary>
/// A mission node that spawns a game entity (player, NPC, object) at its place.
/// </summary>
public abstract class MissionSpawnEntity<TData> : MissionBase<TData>, IMissionEntity where TData : MissionSpawnEntityData
{
    protected MissionSpawnEntity()
    {
    }

    public EntityId EntityID { get; private set; }

    public GameEntity GameEntity { get; private set; }

    public float ReleaseTime { get; private set; }

    /// <summary>
    /// Where the entity was last seen, kept when it is released.
    /// </summary>
    public Vector3 LastKnownPosition { get; private set; }

    /// <summary>
    /// Binds the spawned entity to this node.
    /// </summary>
    public void SetupEntity(GameEntity _entity)
    {
        GameEntity = _entity;
        // A null entity clears GameEntity but keeps the previous EntityID.
        if (_entity != null)
        {
            EntityID = _entity.Id;
        }
        // Runs even for a null entity, so overrides must handle null.
        PostSetupEntity(_entity);
    }

    protected virtual void PostSetupEntity(GameEntity _entity)
    {
    }

    /// <summary>
    /// Makes the entity the definition stands for at this node's place (added to the level's entities, shown by a
    /// game object under the node, named as the definition) and binds it to the node; the node's entity when it has one already, null when
    /// the definition makes none.
    /// </summary>
    protected GameEntity SpawnEntity(EntityData.IEntityDefinition _definition)
    {
        // One entity per node: later calls return the first entity.
        if (GameEntity != null)
        {
            return GameEntity;
        }
        // A result that is not a GameEntity is dropped, and null is returned.
        GameEntity entity = LevelDesignEntities.CreateLivingEntity(_definition) as GameEntity;
        if (entity == null)
        {
            return null;
        }
        entity.Position = transform.position;
        entity.Rotation = transform.rotation;
        // Uses the node's name when the definition has no name.
        GameObject proxy = new GameObject(!string.IsNullOrEmpty(_definition.Name) ? _definition.Name : name);
        // With false, the new object keeps a zero local position, so it sits exactly on the node.
        proxy.transform.SetParent(transform, false);
        entity.AttachGameObject(proxy.AddComponent<EntityWrapperComponent>());
        // Bound last, so a failed spawn leaves the node unbound.
        SetupEntity(entity);
        return entity;
    }

    public override void OnDeactivate()
    {
        base.OnDeactivate();
        // Stored at deactivation, so the position is still known after the entity is released.
        SetLastKnownPosition();
        // Time.time, in scaled seconds since the game started.
        ReleaseTime = Time.time;
    }

    public void SetLastKnownPosition()
    {
        // Without an entity, the node's own position is used.
        LastKnownPosition = GameEntity != null ? GameEntity.Position : transform.position;
    }
}
