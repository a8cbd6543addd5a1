/*
 * A parameter container that carries why an NPC flees, as one of the nested FleeReason values, for
 * parameterized tree nodes. Default is the enum's zero value, so a fresh container holds it.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class FleeReasonParameters : ParameterContainer
	{
		private FleeReasonParameters.FleeReason m_reason;

		public FleeReasonParameters()
		{
		}

		public FleeReasonParameters.FleeReason Reason
		{
			set
			{
			}
		}

		public enum FleeReason
		{
			Default,
			StrikingAssassination,
			FleeFromCombat,
			FleeFromCapture,
			BombExplosion,
			WalkFromCombat
		}
	}
}
