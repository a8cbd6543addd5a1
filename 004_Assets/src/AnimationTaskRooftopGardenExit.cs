/*
 * Rooftop-garden hideout exit task of type RooftopGardenExit, built on
 * AnimationTaskHideoutExitBase. It keeps the RooftopGarden entity and an interaction Locator, and
 * overrides OnEnter.
 */
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;

public class AnimationTaskRooftopGardenExit : AnimationTaskHideoutExitBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.RooftopGardenExit;
	public override AnimationTaskType TaskType { get { return sTaskType; } }

	private RooftopGarden m_rooftopGarden;

	private Locator m_locator;

	public static readonly AnimationTaskProperties Properties;

	public override void OnEnter()
	{
	}
}
