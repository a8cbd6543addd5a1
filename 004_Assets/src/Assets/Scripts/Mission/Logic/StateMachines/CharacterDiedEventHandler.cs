
/*
 * Declares the handler type for the CharacterDied event, passing the vitality-carrying entity
 * concerned.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public delegate void CharacterDiedEventHandler(ICharacterVitalityCarrierEntity _entity);
}
