/*
 * A parameter container that carries one distance value for parameterized tree nodes, alongside a
 * default distance constant of 2.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class DistanceParameters : ParameterContainer
	{
		private const float DefaultDistance = 2f;

		private float m_distance;

		public DistanceParameters()
		{
		}

		public float Distance
		{
			set
			{
			}
		}
	}
}
