/*
 * RoamingValues is a tuning component for free roaming. It holds lead and relax damping, lead
 * distances per gait (walk 1, run 5, sprint 8 by default), a sprint field-of-view modifier, orbit
 * values used while climbing, and a patrol alignment curve. CameraStateRoaming is the
 * auto-rotating state that reads these values. It also keeps climb values, a sprint velocity and
 * separate raycast values for climbing.
 */
using Assets.Scripts.Mission.Camera;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so it sits on an object and is referenced through the serialized field in
/// CameraStateRoaming.
/// </summary>
public class RoamingValues : MonoBehaviour
{
    [SerializeField] public float leadingDamping = 4.0f;
    [SerializeField] public float relaxDamping = 0.1f;
    [SerializeField] public float walkLeadingDistance = 1.0f;
    [SerializeField] public float runLeadingDistance = 5.0f;
    [SerializeField] public float sprintLeadingDistance = 8.0f;
    [SerializeField] public float sprintFieldOfViewModifier = 10;
    [SerializeField] public float speedTransitionDamping = 0.1f;
    [SerializeField] public float resetVerticalDamping = 0.05f;

    [SerializeField] public OrbitValues overrideRaycastOffsetWhileClimbing;

    [SerializeField] public CameraAnimationCurve m_alignmentSpeedInPatrol;
}

public class CameraStateRoaming : CameraStateAutoRotation
{
    [SerializeField] public RoamingValues m_roamingValues;
    /// <summary>
    /// Climb values used by this state while the character climbs.
    /// </summary>
    [SerializeField] public ClimbValues m_autoRotateValuesWhileCimbing;

    private float m_sprintVelocity;

    private RaycastValues m_climbRaycastValues;

    public override void CopyFrom(ICameraState _src)
    {
    }

    public override void StartState(ICameraState _previous)
    {
    }

    /// <summary>
    /// Not an override: AutoRotation defines no GetTargets. It yields zero positions and an
    /// all-zero quaternion.
    /// </summary>
    protected void GetTargets(out Vector3 basePosition, out Vector3 leadPosition, out Quaternion viewRotation)
    {
        basePosition = default(Vector3);
        leadPosition = default(Vector3);
        viewRotation = default(Quaternion);
    }

    protected override void OffsetRaycastStart(ref Vector3 _raycastStart) { }

    protected override void FetchAgentFacing()
    {
    }

    protected override void CalculateReference()
    {
    }

    protected override void CalculateRotation()
    {
    }

    protected override void CalculateAutoAlignment()
    {
    }

    public override void UpdateState()
    {
    }
}
