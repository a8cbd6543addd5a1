using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public class SuperBuffs
	{
		public SuperBuffs()
		{
			this.m_BuffsCollections = new BBDictionary<int, BuffsCollection>();
		}

		private readonly BBDictionary<int, BuffsCollection> m_BuffsCollections;
	}
}
