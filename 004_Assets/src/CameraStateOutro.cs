/*
 * Camera state on CameraStateBase that holds an Animation and overrides copying, start, update and
 * end.
 */
using Assets.Scripts.Mission.Camera;
using UnityEngine;

public class CameraStateOutro : CameraStateBase
{
    private Animation m_animation;

    public override void CopyFrom(ICameraState _src)
    {
    }

    public override void StartState(ICameraState _previous)
    {
    }

    public override void UpdateState()
    {
    }

    public override void EndState()
    {
    }
}
