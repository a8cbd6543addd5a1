/*
 * Base for stat helpers: it stores the three block ranges and answers membership for
 * StatValueCollection. The collection also calls the virtual update and initialization hooks on
 * each helper in order; they do nothing here.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public abstract class StatsHelperBase : IStatsHelper
	{
		protected StatsHelperBase(StatTypes.StatsRange _immutableRange, StatTypes.StatsRange _mutableRange, StatTypes.StatsRange _computedRange)
		{
			this.ImmutableRange = _immutableRange;
			this.MutableRange = _mutableRange;
			this.ComputedRange = _computedRange;
		}

		public StatTypes.StatsRange ImmutableRange { get; private set; }

		public StatTypes.StatsRange MutableRange { get; private set; }

		public StatTypes.StatsRange ComputedRange { get; private set; }

		/// <summary>
		/// Bounds are exclusive, so markers never match: with Immutable 177..185, numbers 178
		/// through 184 match while 177 and 185 do not. An empty 0..0 range matches nothing.
		/// </summary>
		public bool Contains(StatTypes.EStatType _type)
		{
			return (_type > this.ImmutableRange.Start && _type < this.ImmutableRange.End) || (_type > this.MutableRange.Start && _type < this.MutableRange.End) || (_type > this.ComputedRange.Start && _type < this.ComputedRange.End);
		}

		public virtual void UpdateComputedFrame(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, float _timeDelta)
		{
		}

		public virtual void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns)
		{
		}

		public virtual void UpdateComputedExplicit(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
		{
		}

		public virtual void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier)
		{
		}

		private readonly bool[] m_ContainsCache;
	}
}
