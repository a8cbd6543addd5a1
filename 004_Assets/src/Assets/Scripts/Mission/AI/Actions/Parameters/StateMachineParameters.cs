/*
 * A parameter container that carries one state-machine state type for parameterized tree actions
 * and conditionals.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class StateMachineParameters : ParameterContainer
	{
		private EStateType m_state;

		public StateMachineParameters()
		{
		}

		public EStateType State
		{
			set
			{
			}
		}
	}
}
