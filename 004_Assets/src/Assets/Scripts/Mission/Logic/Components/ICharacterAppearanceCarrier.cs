/*
 * A game entity that also carries CharacterAppearance. Its bases are IGameEntity and IGameEntity's
 * own bases, so it adds only this one property.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICharacterAppearanceCarrier :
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
        CharacterAppearance CharacterAppearance { get; }
    }
}
