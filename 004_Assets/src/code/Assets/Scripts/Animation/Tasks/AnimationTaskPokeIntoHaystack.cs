using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic.Entities.Player;
using Assets.Scripts.Mission.Notifications;

namespace Assets.Scripts.Animation.Tasks
{
	public class AnimationTaskPokeIntoHaystack : AnimationTaskBase
	{
		public const AnimationTaskType sTaskType = AnimationTaskType.PokeIntoHaystack;

		public static readonly AnimationTaskProperties Properties;

		public override void OnEnter()
		{
		}
	}
}
