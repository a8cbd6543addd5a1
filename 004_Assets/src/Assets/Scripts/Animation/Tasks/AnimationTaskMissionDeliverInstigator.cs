/*
 * Declares the delivery task for the instigator, reporting
 * ANIMATION_TASK_MISSION_DELIVERY_INSTIGATOR, with an auto-updating scalar interpolation for
 * positioning and with enter, update and exit hooks; Parameters takes the delivery target position
 * through a write-only property.
 */
using Mathf = UnityEngine.Mathf;
using Vector3 = UnityEngine.Vector3;
using Assets.Scripts.Mission.Utilities.AutoUpdating;

namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskMissionDeliverInstigator : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_MISSION_DELIVERY_INSTIGATOR;
		public override AnimationTaskType TaskType { get { return sTaskType; } }
		private AutoScalarInterpolation m_positioningScalar;
		public static readonly AnimationTaskProperties Properties = null;

		public override void OnEnter()
		{
		}

		public override void OnUpdate()
		{
		}

		public override void OnExit(bool _isCanceled)
		{
		}

		public class Parameters : AnimationTaskParameters
		{
			public Vector3 DeliverTargetPosition
			{
				set
				{
				}
			}
		}
	}
}
