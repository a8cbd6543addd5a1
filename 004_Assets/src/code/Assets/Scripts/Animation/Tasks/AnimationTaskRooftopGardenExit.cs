using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Model;

public class AnimationTaskRooftopGardenExit : AnimationTaskHideoutExitBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.RooftopGardenExit;

	private RooftopGarden m_rooftopGarden;

	private Locator m_locator;

	public static readonly AnimationTaskProperties Properties;

	public override void OnEnter()
	{
	}
}
