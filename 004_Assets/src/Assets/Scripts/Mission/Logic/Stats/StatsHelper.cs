/*
 * Derives a helper's stat blocks from its own type name, so each helper type maps to marker names
 * in EStatType without listing any numbers.
 */
namespace Assets.Scripts.Mission.Logic.Stats
{
	public abstract class StatsHelper<T> : StatsHelperBase where T : StatsHelper<T>, new()
	{
		/// <summary>The helper's ranges are the __Start_/__End_ markers named after it (PlayerStatsHelper: __Start_Immutable_Player...).</summary>
		protected StatsHelper() : base(StatsHelper<T>.GetRange("Immutable"), StatsHelper<T>.GetRange("Mutable"), StatsHelper<T>.GetRange("Computed"))
		{
		}

		/// <summary>
		/// For example, NpcStatsHelper gives "Npc": Immutable 152..159 and Mutable 200..206. No
		/// __Start_Computed_Npc exists, so Computed gets the empty 0..0 range.
		/// </summary>
		private static StatTypes.StatsRange GetRange(string _kind)
		{
			string name = typeof(T).Name.Replace("StatsHelper", string.Empty);
			StatTypes.EStatType start;
			StatTypes.EStatType end;
			return System.Enum.TryParse("__Start_" + _kind + "_" + name, out start) && System.Enum.TryParse("__End_" + _kind + "_" + name, out end) ? new StatTypes.StatsRange(start, end) : new StatTypes.StatsRange();
		}

		static StatsHelper()
		{
		}

		private static readonly T m_instance;
	}
}
