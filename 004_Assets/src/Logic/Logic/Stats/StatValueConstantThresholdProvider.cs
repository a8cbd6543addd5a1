using System;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public class StatValueConstantThresholdProvider<T> : IStatValueThresholdProvider<T> where T : struct, IComparable<T>
	{
		public StatValueConstantThresholdProvider(T _threshold)
		{
			this.m_Threshold = _threshold;
		}

		private readonly T m_Threshold;
	}
}
