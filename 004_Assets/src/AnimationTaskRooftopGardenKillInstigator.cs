/*
 * Rooftop-garden variant of the hideout kill-instigator task; its constructor hands its Parameters
 * straight to the base.
 */
using Assets.Scripts.Mission.Logic;

public class AnimationTaskRooftopGardenKillInstigator : AnimationTaskHideoutKillInstigatorBase
{
	public static readonly AnimationTaskProperties Properties;

	public AnimationTaskRooftopGardenKillInstigator(Parameters _parameters)
		: base(_parameters)
	{
	}
}
