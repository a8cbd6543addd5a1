using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	/// <summary>
	/// Carries a hireling's main state machine.
	/// </summary>
	public interface IHirelingMainCarrier : IStateMachines
	{
		HirelingMain HirelingMain { get; }
	}
}
