/*
 * Abstract camera state adding raycast tuning values and a Ray and RaycastHit kept as protected
 * fields, so the orbit and scripted states below it share them.
 */
using Assets.Scripts.Mission.Camera;
using UnityEngine;

public abstract class CameraStateRaycast : CameraStateBase
{
    [SerializeField] protected RaycastValues m_raycastValues;

    protected Ray       m_ray;
    protected RaycastHit  m_hitInfo;

    public override void CopyFrom(ICameraState _src)
    {
    }

    public override void StartState(ICameraState _previous)
    {
    }

    public override void UpdateState()
    {
    }
}
