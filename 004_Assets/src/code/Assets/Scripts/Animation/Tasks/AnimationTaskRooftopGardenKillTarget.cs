using Assets.Scripts.Mission.Logic;

public class AnimationTaskRooftopGardenKillTarget : AnimationTaskHideoutKillTargetBase
{
	public static readonly AnimationTaskProperties Properties;
}
