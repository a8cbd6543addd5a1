/*
 * Lists why an NPC's witness raises the player's notoriety; each value's position can serve as a
 * bit position in the ushort EShadingConditions flags.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Why an NPC's witness raised the player's notoriety.
	/// </summary>
	public enum EWitnessReason
	{
		none,
		/// <summary>
		/// Value 1, so CONSPICUOUS is 1 &lt;&lt; 1 = 2.
		/// </summary>
		suspected,
		chased_by_enemies,
		incapacitated,
		killed,
		spotted_in_light,
		witnessed_for_aboused,
		witnessed_for_arrested,
		witnessed_for_attacked,
		witnessed_for_disqualified,
		witnessed_for_exposed,
		witnessed_for_weird,
		witnessed_for_yell,
		witnessed_for_already_uncovered,
		witnessed_for_uncovered,
		entourage_incapacitated,
		entourage_killed,
		execution_witnessed_in_the_air,
		execution_witnessed_in_crouch,
		execution_witnessed_in_stand,
		npc_detect_player,
		combat_witnessed,
		interaction_witnessed
	}
}
