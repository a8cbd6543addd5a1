/*
 * Gives a positioned, updateable game-object entity its weapon handler cache. It uses the same
 * base contracts as the vision, spawn point and projectile flight carriers.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IWeaponHandlerCacheCarrier : 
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
        WeaponHandlerCache WeaponHandlerCache { get; }
    }
}
