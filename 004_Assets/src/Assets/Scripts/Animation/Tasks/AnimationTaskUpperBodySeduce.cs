
/*
 * Animation task of type UpperBodySeduce, whose Parameters carry an integer animator npc id. It
 * overrides OnEnter, OnUpdate and OnExit, and defines a remaining-distance threshold of 1 as a
 * private constant.
 */
namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskUpperBodySeduce : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.UpperBodySeduce;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		private const float RemainingDistanceThreshold = 1f;

		public static readonly AnimationTaskProperties Properties;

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
			private int m_animatorNpcId;

			public int AnimatorNpcId
			{
				set
				{
				}
			}
		}
	}
}
