/*
 * Describes a spatial, highlightable game-object entity with stats and state machines that exposes
 * its player-profile carrier, combining many carrier and entity interfaces.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IPlayerProfileCarrierEntity : IDefinitionCarrier, IEntityStatsCarrier, IGameObjectProxyCarrier, IHighlightCarrier, ISpacialEntityCarrier, IStateMachinesCarrier, IUnityComponentCacheCarrier, IEntity, IUpdateableEntity, IPositionProvider, IPositionEntity, IGameObjectEntity, IGameEntity
	{
		IPlayerProfileCarrier PlayerProfileCarrier { get; }
	}
}
