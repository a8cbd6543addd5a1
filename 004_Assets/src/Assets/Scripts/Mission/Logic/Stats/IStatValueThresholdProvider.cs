/*
 * Supplies an optional threshold for a clamped stat value; T? lets it return no threshold, and the
 * provider can be cloned.
 */
using System;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IStatValueThresholdProvider<T> where T : struct, IComparable<T>
	{
		T? GetThreshold(StatValueClamped<T> _statValue);

		IStatValueThresholdProvider<T> Clone();
	}
}
