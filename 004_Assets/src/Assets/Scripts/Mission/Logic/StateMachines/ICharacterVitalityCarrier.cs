/*
 * Describes a component that owns a character-vitality state machine typed to
 * ICharacterVitalityCarrierEntity and is itself updatable and turn-updatable.
 */
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface ICharacterVitalityCarrier : IStateMachines, IUpdateable, ITurnUpdateable, IComponent, IUpdateableComponent, ITurnUpdateableComponent
	{
		IStateMachine<ICharacterVitalityCarrierEntity> CharacterVitality { get; }
	}
}
