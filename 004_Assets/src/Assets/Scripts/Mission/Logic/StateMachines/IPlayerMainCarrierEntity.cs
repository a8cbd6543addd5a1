/*
 * Describes an entity with a definition, stats and state machines that exposes its player-main
 * carrier.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IPlayerMainCarrierEntity : IDefinitionCarrier, IEntityStatsCarrier, IStateMachinesCarrier, IEntity
	{
		IPlayerMainCarrier PlayerMainCarrier { get; }
	}
}
