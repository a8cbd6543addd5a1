/*
 * Counts frame time against the data's limit and, once no whole second is left, fails the
 * objective or, when Invert is set, completes it. Without data or a positive limit, nothing runs.
 */
using Mission;
using UnityEngine;
using SharedDataLib;
using SharedDataLib.Mission;



public class ObjectiveTimeLimit : ObjectiveBase<ObjectiveTimeLimitData> , IObjectiveTimer
{
	public static readonly int OBJECTIVE_TIME_ID = 1;

	private float m_elapsedTime;

	public bool HasTimer
	{
		get { return GetData() != null && GetData().TimeInSeconds > 0; }
	}

	/// <summary>
	/// The seconds left before the time runs out.
	/// </summary>
	public int GetTime()
	{
		if (!HasTimer)
		{
			return 0;
		}
		return Mathf.CeilToInt(Mathf.Max(0.0f, GetData().TimeInSeconds - m_elapsedTime));
	}

	private ObjectiveTimeLimit()
	{
	}
	
	public override void PrepareRevive()
	{
		base.PrepareRevive();
		if (HasTimer && GetTime() < GetData().TimeForRetry)
		{
			// Puts the clock back up to the retry time. For a limit of 120, a retry time of 30 and
			// 10 seconds left, elapsed becomes 90, so 30 seconds remain.
			m_elapsedTime = Mathf.Max(0.0f, GetData().TimeInSeconds - GetData().TimeForRetry);
		}
	}

	public override void FrameUpdateImpl()
	{
		if (!HasTimer)
		{
			return;
		}
		m_elapsedTime += Time.deltaTime;
		if (GetTime() <= 0)
		{
			if (GetData().Invert)
			{
				Complete();
			}
			else
			{
				Fail();
			}
		}
	}
	
	protected override void Complete()
	{
		base.Complete();
	}
}
