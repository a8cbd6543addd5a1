using System;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public class StatValueStatThresholdProvider<T> : IStatValueThresholdProvider<T> where T : struct, IComparable<T>
	{
		public StatValueStatThresholdProvider(StatTypes.EStatType _statType)
		{
			this.m_StatType = _statType;
		}

		private readonly StatTypes.EStatType m_StatType;
	}
}
