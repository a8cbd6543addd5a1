/*
 * Abstract orbit camera state on the raycast base. It holds zoom-and-rotate values and orbit
 * values, the latter supplying camera and look-at splines with dampings. Its update is split into
 * overridable steps for facing, reference, realign, rotation and zoom, and fixed helpers for
 * target positions, damping and the final look-at. The climb, combat, hiding, haystack, rooftop
 * garden, jump-down and roaming states each plug into those overridable steps.
 */
using Assets.Scripts.Mission.Camera;
using Assets.Scripts.Mission.Logic.Entities;
using SolraDor;
using UnityEngine;

public abstract class CameraStateOrbit : CameraStateRaycast
{
    [SerializeField] protected ZoomAndRotateValues m_zoomAndRotateValues;
    [SerializeField] protected OrbitValues         m_orbitValues;

    public override void CopyFrom(ICameraState _src)
    {
    }

    public override void StartState(ICameraState _previous)
    {        
    }

    public override void EndState()
    {
    }

    protected void FetchInputValues()
    {
    }

    protected virtual void FetchAgentFacing()
    {
    }

    /// <summary>
    /// Virtual; JumpDown replaces it with nothing, and several states supply their own.
    /// </summary>
    protected virtual void CalculateReference()
    {
    }

    protected void DampReference ()
    {
    }

    protected void DrawReferenceDebugging()
    {
    }

    protected virtual void CheckForRealign()
    {        
    }

    protected virtual void Realign()
    {        
    }

    protected virtual void CalculateRotation()
    {        
    }

    protected virtual void CalculateZoomRotationWhenUserRotates()
    {
    }

    protected virtual void CalculateZoomRotationDamp()
    {
    }

    protected void CalculateCameraTargetPosition()
    {
    }

    protected void CalculateLookAtTargetPosition()
    {
    }    

    protected void DampCameraAndLookAtPosition()
    {
    }

    protected void LookAtAndOrbit()
    {
    }

    private void DrawDebugSpline(CameraSpline spline, Color c, Vector3 _basePos)
    {
    }

    /// <summary>
    /// Hook that leaves the raycast start unchanged by default; roaming overrides it.
    /// </summary>
    protected virtual void OffsetRaycastStart(ref Vector3 _raycastStart) { }

    public override void UpdateState()
    {
    }
}
