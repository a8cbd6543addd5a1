using System;

namespace Assets.Scripts.Mission.Logic.Stats
{
	/// <summary>
	/// Takes the threshold from another stat in the same collection, so the bound follows that stat
	/// as it changes.
	/// </summary>
	public class StatValueStatThresholdProvider<T> : IStatValueThresholdProvider<T> where T : struct, IComparable<T>
	{
		public StatValueStatThresholdProvider(StatTypes.EStatType _statType)
		{
			this.m_StatType = _statType;
		}

		/// <summary>The value of the stat in the clamped value's own collection; none if the collection lacks it.</summary>
		public T? GetThreshold(StatValueClamped<T> _statValue)
		{
			IReadonlyStatValue<T> threshold = _statValue.StatValueCollection.GetValue(this.m_StatType) as IReadonlyStatValue<T>;
			// A stat of another value type fails the cast and is treated as missing.
			return threshold == null ? (T?)null : threshold.Value;
		}

		public IStatValueThresholdProvider<T> Clone()
		{
			return new StatValueStatThresholdProvider<T>(this.m_StatType);
		}

		private readonly StatTypes.EStatType m_StatType;
	}
}
