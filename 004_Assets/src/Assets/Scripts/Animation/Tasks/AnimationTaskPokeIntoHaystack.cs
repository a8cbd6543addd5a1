/*
 * Animation task of type PokeIntoHaystack, made of its task type, static Properties and its own
 * OnEnter override.
 */
using Assets.Scripts.Mission;

namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskPokeIntoHaystack : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.PokeIntoHaystack;
		public override AnimationTaskType TaskType { get { return sTaskType; } }

		public static readonly AnimationTaskProperties Properties;

		public override void OnEnter()
		{
		}
	}
}
