using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
	/// <summary>
	/// Provides access to the game logic state-machine.
	/// </summary>
	public class GameLogicStateMachines : StateMachines, IGameMainCarrier
	{
		public GameMain GameMain
		{
			private set;
			get;
		}

	}
}
