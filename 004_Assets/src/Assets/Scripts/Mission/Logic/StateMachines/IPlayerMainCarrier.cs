namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries the player's main state machine.
	/// </summary>
	public interface IPlayerMainCarrier
	{
	}
}
