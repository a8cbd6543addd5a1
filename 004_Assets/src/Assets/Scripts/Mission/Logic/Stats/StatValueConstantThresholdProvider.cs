/*
 * Threshold source for clamped stat values that returns the same fixed threshold whichever value
 * asks, so its result is never null; Clone copies that threshold.
 */
using System;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public class StatValueConstantThresholdProvider<T> : IStatValueThresholdProvider<T> where T : struct, IComparable<T>
	{
		public StatValueConstantThresholdProvider(T _threshold)
		{
			this.m_Threshold = _threshold;
		}

		public T? GetThreshold(StatValueClamped<T> _statValue)
		{
			return this.m_Threshold;
		}

		public IStatValueThresholdProvider<T> Clone()
		{
			return new StatValueConstantThresholdProvider<T>(this.m_Threshold);
		}

		private readonly T m_Threshold;
	}
}
