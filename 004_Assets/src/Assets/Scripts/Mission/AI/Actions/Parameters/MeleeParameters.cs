/*
 * A parameter container that carries one melee attack type for parameterized tree actions and
 * conditionals.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class MeleeParameters : ParameterContainer
	{
		private AttackMeleeType m_attackMeleeType;

		public MeleeParameters()
		{
		}

		public AttackMeleeType AttackMeleeType
		{
			set
			{
			}
		}
	}
}
