/*
 * A parameter container that selects which target a parameterized tree node works on, from the
 * nested ETarget values. StatTarget is the zero default.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class TargetParameters : ParameterContainer
	{
		private TargetParameters.ETarget m_target;

		public TargetParameters()
		{
		}

		public TargetParameters.ETarget Target
		{
			set
			{
			}
		}

		public enum ETarget
		{
			StatTarget,
			ConditionTarget,
			EscorteeClosestEnemy
		}
	}
}
