/*
 * Describes stat types split into immutable, mutable and computed ranges, with a membership check.
 * Computed stats are updated per frame from a float time delta, per turn from an int turn count,
 * or explicitly, and mutable stats are initialized; each call takes the stat collection and an
 * instance carrier.
 */
using Assets.Scripts.Mission.Logic.Components;
using StatTypes = Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IStatsHelper
	{
		StatTypes.StatsRange ImmutableRange { get; }

		StatTypes.StatsRange MutableRange { get; }

		StatTypes.StatsRange ComputedRange { get; }

		bool Contains(StatTypes.EStatType _type);

		void UpdateComputedFrame(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, float _timeDelta);

		void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns);

		void UpdateComputedExplicit(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier);

		void InitializeMutable(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier);
	}
}
