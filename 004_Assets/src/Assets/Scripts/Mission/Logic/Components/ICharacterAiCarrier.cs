/*
 * A game entity that also carries CharacterAi. Its bases are IGameEntity plus IGameEntity's own
 * bases, so this property is its only addition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ICharacterAiCarrier :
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
        CharacterAi CharacterAi { get; }
    }
}
