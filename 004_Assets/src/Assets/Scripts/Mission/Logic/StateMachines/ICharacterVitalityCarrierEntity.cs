/*
 * Describes an entity with stats, a definition, a head icon and state machines that exposes its
 * vitality carrier and raises CharacterDied.
 */
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface ICharacterVitalityCarrierEntity : ICharacterStatsCarrier, IDefinitionCarrier, IEntityStatsCarrier, IHeadIconCarrier, IStateMachinesCarrier, IEntity
	{
		event CharacterDiedEventHandler CharacterDied;

		ICharacterVitalityCarrier CharacterVitalityCarrier { get; }

		/// <summary>
		/// Lets code outside the implementing class raise CharacterDied, which a C# event otherwise
		/// allows only from inside its declaring type.
		/// </summary>
		void InvokeCharacterDied();
	}
}
