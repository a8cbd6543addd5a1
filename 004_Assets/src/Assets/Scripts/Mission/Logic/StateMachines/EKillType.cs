using Assets.Scripts.Main.UI.DataModelDescGen;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public enum EKillType
	{
		Invalid,
		Combat,
		Assassination
	}
}
