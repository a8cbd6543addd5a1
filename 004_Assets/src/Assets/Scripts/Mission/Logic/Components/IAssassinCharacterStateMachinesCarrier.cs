/*
 * Gathers the carrier interfaces an assassin character entity exposes, plus its assassin state
 * machines. Most listed bases are already included through IGameEntity. C# merges repeated bases,
 * so listing them again changes nothing.
 */
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IAssassinCharacterStateMachinesCarrier :
        IDefinitionCarrier,
        ICharacterStateMachinesCarrier,
        IEntityStatsCarrier,
        IGameObjectProxyCarrier,
        IHighlightCarrier,
        ISpacialEntityCarrier,
        IStateMachinesCarrier,
        IUnityComponentCacheCarrier,
        IEntity,
        IUpdateableEntity,
        IPositionProvider,
        IPositionEntity,
        IGameObjectEntity,
        IGameEntity,
        IPlayerMainCarrierEntity,
        IPlayerProfileCarrierEntity
    {
        AssassinCharacterStateMachines AssassinCharacterStateMachines { get; }
    }
}
