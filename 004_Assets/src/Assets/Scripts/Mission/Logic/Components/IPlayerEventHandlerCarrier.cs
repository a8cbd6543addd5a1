/*
 * Gives a positioned, updateable game-object entity a player event handler; the entity also
 * carries highlight, spatial and component-cache contracts. Its base list matches those of the
 * projectile flight, spawn point, vision and weapon handler cache carriers.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IPlayerEventHandlerCarrier : 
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
        PlayerEventHandler PlayerEventHandler { get; }
    }
}
