using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class PatrolStateMachines : StateMachines, IPatrolSeduceCarrier
{
	/// <summary>
	/// Makes the patrol's seduction state machine, which the patrol (the entity's Patrol component) owns.
	/// </summary>
	public override void Attach(EntityWrapperComponent _wrapperComponent)
	{
		base.Attach(_wrapperComponent);
		// With no owner entity, the seduction machine is added with a null patrol instead of
		// failing.
		PatrolSeduce = Add(new PatrolSeduce(), OwnerEntity != null ? OwnerEntity.FindComponent<Patrol>() : null);
	}


	public PatrolSeduce PatrolSeduce
	{
		private set;
		get;
	}

}
}
