/*
 * A parameter container that carries one detection range value, set through its Range property,
 * for parameterized tree actions and conditionals.
 */
using System;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class DetectionRangeParameters : ParameterContainer
	{
		private EDetectionRange m_range;

		public DetectionRangeParameters()
		{
		}

		public EDetectionRange Range
		{
			set
			{
			}
		}
	}
}
