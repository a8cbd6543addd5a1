/*
 * Struct wrapper that lets a string be stored where stat values must be structs.
 */
namespace Assets.Scripts.Mission.Logic.Stats
{
	public struct StringCapsule
	{
		public StringCapsule(string _string)
		{
			this.m_string = _string;
		}

		public override string ToString()
		{
			return this.m_string;
		}

		private readonly string m_string;
	}
}
