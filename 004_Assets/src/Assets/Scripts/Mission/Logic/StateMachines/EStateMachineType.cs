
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
		Count
	}
}
