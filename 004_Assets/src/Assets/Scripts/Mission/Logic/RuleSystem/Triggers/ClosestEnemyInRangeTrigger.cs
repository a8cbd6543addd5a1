/*
 * Declares a category trigger for PlayerCharacter whose range comes from a delegate supplied at
 * construction instead of a stored number.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
	public class ClosestEnemyInRangeTrigger : CategoryTriggerBase<PlayerCharacter>
	{
		private readonly RangeGetter m_RangeGetter;
		/// <summary>
		/// Receives the player and its buffed stats handle, so the range it returns can depend on
		/// the stats in force when it is called.
		/// </summary>
		public delegate float RangeGetter(PlayerCharacter _entity, IBuffedStatsCollectionHandle _stats);
	}
}
