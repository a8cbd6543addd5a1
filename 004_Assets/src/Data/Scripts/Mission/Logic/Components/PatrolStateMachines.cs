using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class PatrolStateMachines : StateMachines, IPatrolSeduceCarrier
{

	public PatrolSeduce PatrolSeduce
	{
		private set;
		get;
	}

}
}
