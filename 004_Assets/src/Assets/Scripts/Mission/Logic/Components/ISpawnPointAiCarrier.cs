/*
 * Gives a positioned, updateable game-object entity its spawn point AI component. It uses the same
 * base contracts as the vision, projectile flight and weapon handler cache carriers.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ISpawnPointAiCarrier : 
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
        SpawnPointAi SpawnPointAi { get; }
    }
}
