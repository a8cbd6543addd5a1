using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Model;

public class AnimationTaskRooftopGardenIdle : AnimationTaskHideoutIdleBase
{
	public static readonly AnimationTaskProperties Properties;
}
