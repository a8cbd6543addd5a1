using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
	/// <summary>
	/// Provides information about stats of an enemy character.
	/// </summary>
	public class EnemyNpcStats : NpcStats, ICharacterConditionStats, IEnemyStats 
	{
		/// <summary>
		/// This hides the inherited StatsHelpers, so lookups through NpcStats or EntityStats see
		/// the base array.
		/// </summary>
		new public static readonly IStatsHelper[] StatsHelpers = null;

		public override void Attach(EntityWrapperComponent _wrapperComponent)
		{
		}
	}
}
