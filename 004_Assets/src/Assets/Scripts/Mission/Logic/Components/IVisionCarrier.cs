/*
 * Gives a positioned, updateable game-object entity its vision component. It uses the same base
 * contracts as the spawn point, projectile flight and weapon handler cache carriers.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IVisionCarrier : 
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
        Vision Vision { get; }
    }
}
