using Mission;
using UnityEngine;
using SharedDataLib;
using SharedDataLib.Mission;



public class ObjectiveTimeLimit : ObjectiveBase<ObjectiveTimeLimitData> , IObjectiveTimer
{
	public static readonly int OBJECTIVE_TIME_ID = 1;

	private ObjectiveTimeLimit()
	{
	}
	
	public override void PrepareRevive()
	{
	}

	public override void FrameUpdateImpl()
	{
	}
	
	protected override void Complete()
	{
	}
}
