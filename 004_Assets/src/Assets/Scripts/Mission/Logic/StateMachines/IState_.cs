namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// A state of a state machine whose entity is of type <typeparamref name="TEntity"/>.
	/// </summary>
	public interface IState<out TEntity> : IState where TEntity : class
	{
		/// <summary>
		/// Identifies the state among the states of its machine (the value of its state type).
		/// </summary>
		int Uid { get; }

		IPayload Payload { get; }
	}
}
