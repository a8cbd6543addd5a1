/*
 * A game entity that also carries a CodexEntry. It repeats IGameEntity's bases alongside
 * IGameEntity, so this property is its only addition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICodexEntryCarrier :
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
        CodexEntry CodexEntry { get; }
    }
}
