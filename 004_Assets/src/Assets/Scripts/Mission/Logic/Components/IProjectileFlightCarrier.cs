/*
 * Gives a positioned, updateable game-object entity its projectile flight component. It uses the
 * same base contracts as the vision, spawn point and weapon handler cache carriers.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IProjectileFlightCarrier : 
                IDefinitionCarrier, 
                IEntityStatsCarrier, 
                IGameObjectProxyCarrier, 
                IHighlightCarrier, 
                ISpacialEntityCarrier, 
                IUnityComponentCacheCarrier, 
                IEntity, 
                IUpdateableEntity, 
                IPositionProvider, 
                IPositionEntity, 
                IGameObjectEntity, 
                IGameEntity
    {
        ProjectileFlight ProjectileFlight { get; }
    }
}
