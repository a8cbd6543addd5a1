/*
 * Adds a nav agent surrogate to a positioned, updateable entity that has a game object, highlight
 * and component cache. NpcCharacter is one implementer of this contract.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface INavAgentSurrogateCarrier : IDefinitionCarrier, IEntityStatsCarrier, IGameObjectProxyCarrier, IHighlightCarrier, ISpacialEntityCarrier, IUnityComponentCacheCarrier, IEntity, IUpdateableEntity, IPositionProvider, IPositionEntity, IGameObjectEntity, IGameEntity
    {
        NavAgentSurrogate NavAgentSurrogate { get; }
    }
}
