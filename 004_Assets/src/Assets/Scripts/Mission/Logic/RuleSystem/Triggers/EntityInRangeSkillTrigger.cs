/*
 * Declares a range-based skill trigger for carriers that are also game entities, configured with
 * both a maximum and a minimum range getter.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
	public class EntityInRangeSkillTrigger<T, TPayload> : EntityInRangeSkillTriggerBase<T, TPayload> where T : ISkillsCarrier, IGameEntity where TPayload : ISkillPayload
	{
		/// <summary>
		/// Both getters share the EntityInRange.RangeGetter&lt;T&gt; delegate type, so any method
		/// matching that signature can serve as either bound.
		/// </summary>
		private readonly EntityInRange.RangeGetter<T> m_MaxRangeGetter;

		private readonly EntityInRange.RangeGetter<T> m_MinRangeGetter;
	}
}
