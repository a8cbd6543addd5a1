/*
 * Rooftop-garden variant of the hideout kill-target task; its constructor hands its Parameters
 * straight to the base.
 */
using Assets.Scripts.Mission.Logic;

public class AnimationTaskRooftopGardenKillTarget : AnimationTaskHideoutKillTargetBase
{
	public static readonly AnimationTaskProperties Properties;

	public AnimationTaskRooftopGardenKillTarget(Parameters _parameters)
		: base(_parameters)
	{
	}
}
