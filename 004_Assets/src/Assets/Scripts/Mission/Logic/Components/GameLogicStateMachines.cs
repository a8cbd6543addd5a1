using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
	/// <summary>
	/// Provides access to the game logic state-machine.
	/// </summary>
	public class GameLogicStateMachines : StateMachines, IGameMainCarrier
	{
		/// <summary>
		/// Makes the game's main state machine.
		/// </summary>
		public override void Attach(EntityWrapperComponent _wrapperComponent)
		{
			// The base attach runs first, so the wrapper is attached before GameMain is added.
			base.Attach(_wrapperComponent);
			GameMain = Add(new GameMain());
		}

		/// <summary>
		/// Only Attach assigns it, so it is unset before Attach runs.
		/// </summary>
		public GameMain GameMain
		{
			private set;
			get;
		}

	}
}
