using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries an enemy's main state machine.
	/// </summary>
	public interface IEnemyMainCarrier : IStateMachines
	{
		EnemyMain EnemyMain { get; }
	}
}
