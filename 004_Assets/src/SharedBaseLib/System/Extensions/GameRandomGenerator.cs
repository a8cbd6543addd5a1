namespace SharedBaseLib.System.Extensions
{
	/// <summary>
	/// The game's random numbers.
	/// </summary>
	public class GameRandomGenerator
	{
		private static GameRandomGenerator s_instance;

		private readonly global::System.Random m_random = new global::System.Random();

		public static GameRandomGenerator Instance
		{
			get { return s_instance ?? (s_instance = new GameRandomGenerator()); }
		}

		/// <summary>
		/// A number from _min up to, not including, _max.
		/// </summary>
		public int RandomInt(int _min, int _max)
		{
			// Throws ArgumentOutOfRangeException when _min exceeds _max; equal bounds return _min.
			return m_random.Next(_min, _max);
		}
	}
}
