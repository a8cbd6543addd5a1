
/*
 * Identifies each kind of state machine, with Invalid at -1 so the real types are numbered from 0
 * and Count closes the list.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public enum EStateMachineType
	{
		Invalid = -1,
		CharacterAwareness,
		CharacterCondition,
		CharacterVitality,
		EnemyVitality,
		PlayerVitality,
		InteractionCharacterMain,
		ObjectInteraction,
		PlayerAlertLevel,
		AssassinApproachingTarget,
		PlayerProfile,
		PlayerVision,
		CharacterDrawWeaponMelee,
		CharacterDrawWeaponRanged,
		CharacterInteraction,
		EnemyMain,
		CrowdMain,
		PlayerMain,
		HirelingMain,
		PlayerDisguise,
		ProjectileFlight,
		PatrolMain,
		PatrolSeduce,
		GameMain,
		PlayerStalkingZone,
		/// <summary>
		/// Equals 24, the number of types above it; new types belong before Count to keep that
		/// true. MainStateMachine is an alias sharing PlayerMain's value, 16.
		/// </summary>
		Count,
		// the machine that drives a character's main activity (the assassin's PlayerMain)
		MainStateMachine = PlayerMain
	}
}
