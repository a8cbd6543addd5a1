/*
 * Auto-rotating camera state for climbing. Its ClimbValues hold a maximum user yaw angle, 5 by
 * default, and it replaces how the agent's facing and the orbit reference are obtained.
 */
using System;
using Assets.Scripts.Mission.Camera;
using UnityEngine;

[Serializable]
public class ClimbValues
{
    [SerializeField] public float maxUserYawAngle = 5;
    public ClimbValues() { }
    public void CopyFrom(ClimbValues _other)
    {
    }
}

public class CameraStateClimb : CameraStateAutoRotation
{
    [SerializeField] public ClimbValues m_climbValues;

    public override void CopyFrom(ICameraState _src)
    {
    }

    protected override void FetchAgentFacing()
    {
    }

    protected override void CalculateReference()
    {
    }
}
