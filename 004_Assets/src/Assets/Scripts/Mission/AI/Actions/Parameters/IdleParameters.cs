/*
 * A parameter container that carries an idle type and a flag for cancelling the current task, for
 * parameterized tree actions and conditionals.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class IdleParameters : ParameterContainer
	{
		private IdleType m_idleType;

		private bool m_cancelCurrentTask;

		public IdleParameters()
		{
		}

		public IdleType IdleType
		{
			set
			{
			}
		}

		public bool CancelCurrentTask
		{
			set
			{
			}
		}
	}
}
