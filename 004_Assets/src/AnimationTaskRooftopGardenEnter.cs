/*
 * Rooftop-garden variant of the hideout enter task; it adds only its own static Properties to
 * AnimationTaskHideoutEnterBase.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskRooftopGardenEnter : AnimationTaskHideoutEnterBase
{
	public static readonly AnimationTaskProperties Properties;
}
