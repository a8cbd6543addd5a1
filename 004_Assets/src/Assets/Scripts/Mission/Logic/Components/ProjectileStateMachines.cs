/*
 * Projectile state machine container that also stands in for the projectile entity. It keeps a
 * ProjectileFlight property, and each member in the region forwards to the Entity and GameEntity
 * inherited from Component. No value is stored here: each get and set reads or writes the entity
 * directly.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class ProjectileStateMachines : StateMachines, IProjectileFlightCarrier
{
  public ProjectileFlight ProjectileFlight
  {
    private set;
    get;
  }

  #region The projectile entity the state machines carry its flight for

  /// <summary>
  /// These GameEntity pass-throughs do not check for null. If the entity is not an IGameEntity,
  /// GameEntity is null and the access throws a NullReferenceException.
  /// </summary>
  public string Name { get { return GameEntity.Name; } }

  public float DistanceBucket { get { return GameEntity.DistanceBucket; } set { GameEntity.DistanceBucket = value; } }

  public float DistanceBucketExpireTime { get { return GameEntity.DistanceBucketExpireTime; } set { GameEntity.DistanceBucketExpireTime = value; } }

  public bool CanBePooled { get { return GameEntity.CanBePooled; } set { GameEntity.CanBePooled = value; } }

  public bool AutoUnregisterOnDetach { get { return GameEntity.AutoUnregisterOnDetach; } set { GameEntity.AutoUnregisterOnDetach = value; } }

  public Assets.Scripts.Animation.AnimationController GameAnimator { get { return GameEntity.GameAnimator; } }

  public GameObjectProxy GameObjectProxy { get { return GameEntity.GameObjectProxy; } }

  public Highlight Highlight { get { return GameEntity.Highlight; } }

  public SpacialEntity SpacialEntity { get { return GameEntity.SpacialEntity; } }

  public UnityComponentCache UnityComponentCache { get { return GameEntity.UnityComponentCache; } }

  public UnityEngine.Transform GameObjectParent { get { return GameEntity.GameObjectParent; } set { GameEntity.GameObjectParent = value; } }

  public EntityWrapperComponent Wrapper { get { return GameEntity.Wrapper; } }

  /// <summary>
  /// Unlike the pass-throughs above, this one checks GameEntity first and reports false when there
  /// is no game entity.
  /// </summary>
  public bool IsAttached { get { return GameEntity != null && GameEntity.IsAttached; } }

  public void AttachGameObject(EntityWrapperComponent _wrapperComponent)
  {
    GameEntity.AttachGameObject(_wrapperComponent);
  }

  public bool DetachGameObject()
  {
    return GameEntity.DetachGameObject();
  }

  /// <summary>
  /// Subscriptions go onto the entity's own events. A handler added here stays on the entity and
  /// must be removed there or through this wrapper.
  /// </summary>
  public event EntityManager.EntityRegistrationDelegate OnEntityRegistered
  {
    add { Entity.OnEntityRegistered += value; }
    remove { Entity.OnEntityRegistered -= value; }
  }

  public event EntityManager.EntityRegistrationDelegate OnEntityInitialized
  {
    add { Entity.OnEntityInitialized += value; }
    remove { Entity.OnEntityInitialized -= value; }
  }

  public event EntityManager.EntityRegistrationDelegate OnEntityUnregistered
  {
    add { Entity.OnEntityUnregistered += value; }
    remove { Entity.OnEntityUnregistered -= value; }
  }

  /// <summary>
  /// Reports false when there is no entity.
  /// </summary>
  public bool IsValid { get { return Entity != null && Entity.IsValid; } }

  /// <summary>
  /// Falls back to EntityId.InvalidId when there is no entity.
  /// </summary>
  public EntityId Id { get { return Entity != null ? Entity.Id : EntityId.InvalidId; } }

  /// <summary>
  /// Type and the other Entity forwards below assume Entity is not null. IsValid, Id and
  /// IsReadyForUpdate are the only ones that check it.
  /// </summary>
  public Entities.EntityTypes.EType Type { get { return Entity.Type; } }

  public System.Collections.ObjectModel.ReadOnlyCollection<IComponent> LogicComponents { get { return Entity.LogicComponents; } }

  public System.Collections.ObjectModel.ReadOnlyCollection<IUpdateableComponent> UpdateableLogicComponents { get { return Entity.UpdateableLogicComponents; } }

  public T FindComponent<T>() where T : IComponent
  {
    return Entity.FindComponent<T>();
  }

  public void SortComponents()
  {
    Entity.SortComponents();
  }

  public bool IsReadyForUpdate { get { return Entity != null && Entity.IsReadyForUpdate; } }

  public Definition Definition { get { return Entity.Definition; } }

  public EntityStats EntityStats { get { return Entity.EntityStats; } }

  /// <summary>
  /// Casts the game entity to IPositionEntity on each access, so a game entity without that
  /// interface throws InvalidCastException; the setter writes the position straight through.
  /// </summary>
  public UnityEngine.Vector3 Position { get { return ((IPositionEntity)GameEntity).Position; } set { ((IPositionEntity)GameEntity).Position = value; } }

  public UnityEngine.Quaternion Rotation { get { return ((IPositionEntity)GameEntity).Rotation; } set { ((IPositionEntity)GameEntity).Rotation = value; } }

  #endregion
}
}
