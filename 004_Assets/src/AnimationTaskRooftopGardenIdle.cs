/*
 * Rooftop-garden variant of the hideout idle task, adding only static Properties.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskRooftopGardenIdle : AnimationTaskHideoutIdleBase
{
	public static readonly AnimationTaskProperties Properties;
}
