/*
 * A game entity that also carries AssassinInteraction. Its base list is IGameEntity plus
 * IGameEntity's own bases, so it adds only this one property.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IAssassinInteractionCarrier : 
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
        AssassinInteraction AssassinInteraction { get; }
    }
}
