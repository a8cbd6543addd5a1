using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
	/// <summary>
	/// Provides information about stats relevant to a character.
	/// </summary>
	public abstract class CharacterStats : EntityStats
	{
		/// <summary>
		/// The new modifier hides the inherited field, so access through EntityStats reads the base
		/// array instead.
		/// </summary>
		new public static readonly IStatsHelper[] StatsHelpers = null;
	}
}
