using Mission;
using SharedDataLib;
using SharedDataLib.Mission;
using UnityEngine;

public abstract class ObjectiveTarget<TData> : ObjectiveBase<TData> , IObjectiveTarget where TData : ObjectiveTargetData, new()
{	
	protected ObjectiveTarget()
	{
	}
	
	public override void OnReadCompleted()
	{
		
	}
	
	public override void OnActivate()
	{
	}
	
	public override void OnDeactivate()
	{	
	}
	
	public void RegisterGameEntity( Assets.Scripts.Mission.Logic.Entities.GameEntity _entity , Mission.IMissionEntity _missionEntity )
	{	
	}
}
