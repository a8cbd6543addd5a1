
/*
 * Lists kill kinds; Invalid is the implicit zero, so a default EKillType value reads as Invalid.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public enum EKillType
	{
		Invalid,
		Combat,
		Assassination
	}
}
