namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// The range of the player's notoriety.
	/// </summary>
	public static class NotorietyRatio
	{
		public const float MIN_VALUE = 0f;

		public const float MAX_VALUE = 100f;

		public const float DEFAULT_VALUE = MIN_VALUE;
	}
}
