namespace Assets.Scripts.Mission.Logic.Stats
{
	public abstract class StatsHelper<T> : StatsHelperBase where T : StatsHelper<T>, new()
	{
		static StatsHelper()
		{
		}

		private static readonly T m_instance;
	}
}
