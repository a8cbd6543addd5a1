/*
 * An entity with a GameObject and a position that carries Effects, without being a full
 * IGameEntity.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IEffectsCarrier : 
        IDefinitionCarrier, 
        IEntityStatsCarrier, 
        IUnityComponentCacheCarrier, 
        IEntity, 
        IPositionProvider, 
        IPositionEntity, 
        IGameObjectEntity
    {
        Effects Effects { get; }
    }
}
