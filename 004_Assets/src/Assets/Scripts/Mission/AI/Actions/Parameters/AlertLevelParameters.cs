/*
 * A parameter container that carries one alert level, given as a state-machine state type, for
 * parameterized tree actions and conditionals.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class AlertLevelParameters : ParameterContainer
	{
		private EStateType m_alertLevel;

		public AlertLevelParameters()
		{
		}

		public EStateType AlertLevel
		{
			set
			{
			}
		}
	}
}
