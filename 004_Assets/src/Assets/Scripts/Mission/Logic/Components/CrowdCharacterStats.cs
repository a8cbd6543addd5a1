using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
	/// <summary>
	/// Provides information about stats of a crowd character.
	/// </summary>
	public class CrowdCharacterStats : NpcStats, ICharacterConditionStats 
	{
		/// <summary>
		/// This hides the inherited StatsHelpers, so access through a base type reads the base
		/// array.
		/// </summary>
		new public static readonly IStatsHelper[] StatsHelpers = null;
	}
}
