/*
 * Camera state that also acts as an input interpreter and carries public tuning for distances,
 * fields of view, damping, zoom, rotation and realignment. A twist becomes a horizontal Rotate
 * input, and a pinch accumulates into the zoom amount. Both handlers return false while
 * InputEnabled is off and true once they act, so the result tells the dispatcher whether the
 * gesture was handled. GetTargets and Realign are virtual so variants such as the combat and
 * roaming states can replace them.
 */
using Assets.Scripts.Mission.Camera;
using SolraDor;
using SolraDor.Common;
using SolraDor.Messenger;
using UnityEngine;

public class CameraStateBase_Solnotor : CameraStateBase, IInterpreter
{
    /// <summary>
    /// Static, so the zoom flip applies to every instance of every derived state.
    /// </summary>
    public static bool FlipZoomDirection = false;

    public float MinDistanceFromObstacles = 1;
    public float LeadDistance = 5;
    public float LeadDamping = 5;
    public float Fov = 85;
    public float FovForward = 65;
    public float FovBack = 105;
    public float PositionDamping = 0.2f;
    public float LookAtDamping = 0.4f;

    /// <summary>
    /// Pinches add to this total rather than zooming directly.
    /// </summary>
    protected float m_zoomAmount;
    protected float m_grabZoomAmount;
    public float ZoomDamping = 4f;
    public float ZoomDragDistance = 200.0f;
    public float RotateDragDistance = 200.0f;

    protected float m_tapLockTime = 2.0f;
    public float TapLockDuraction = 0.35f;

    protected float m_characterLookAtWeight = 0.5f;

    protected float m_realignSpeed;
    public bool AutoRealign = true;
    public float MaxAngleToRealign = 100;
    public float RealignDamping = 0.4f;
    public float MinRealignSpeed = 0.3f;
    public float MaxRealignSpeed = 3.0f;
    public bool RealignIfLOSIsBlocked = false;
    public static bool GrabMoveInput = false;

    public float MinDistanceToCut = 3;

    protected readonly int m_raycastLayerMask;

    public bool InputEnabled { get; set; }
    public float InputPriority { get; set; }
    public bool GrabbedInput { get; private set; }

    public void OnDrawGizmos()
    {
    }

    public override void CopyFrom(ICameraState _src)
    {
    }

    public override void StartState(ICameraState _previous)
    {
    }

    public override void EndState()
    {
    }

    public override void UpdateState()
    {
    }

    protected virtual void PreventGimbalLock()
    {
    }

    protected void CutIfTooFar()
    {
    }

    protected virtual void RetargetCharacterLookAt()
    {
    }

    protected virtual void GetTargets(out Vector3 basePosition, out Vector3 leadPosition, out Quaternion viewRotation)
    {
        // The base gives zero vectors and an all-zero Quaternion, not the identity rotation.
        basePosition = default(Vector3);
        leadPosition = default(Vector3);
        viewRotation = default(Quaternion);
    }

    public virtual void Realign()
    {
    }

    public virtual void Rotate(Vector2 _input)
    {
    }

    protected virtual void KeepLineOfSightToCharacter()
    {
    }

    protected virtual void GrabRotation()
    {
    }

    public void OnUpdate()
    {
    }

    /// <summary>
    /// A twist rotates the camera around the character.
    /// </summary>
    public bool OnTwist(TwistEvent _event)
    {
        // With input off the twist is left for other interpreters.
        if (!InputEnabled)
        {
            return false;
        }

        // Only the x axis is driven. For example, a DeltaRotation of 50 with RotateDragDistance
        // 200 gives Rotate((0.25, 0)). A distance of zero makes the float division yield infinity
        // or NaN.
        Rotate(new Vector2(_event.DeltaRotation / RotateDragDistance, 0.0f));
        return true;
    }

    /// <summary>
    /// A pinch zooms the camera in or out.
    /// </summary>
    public bool OnPinch(PinchEvent _event)
    {
        if (!InputEnabled)
        {
            return false;
        }

        // Example: a Delta of 100 with ZoomDragDistance 200 gives 0.5.
        float zoom = _event.Delta / ZoomDragDistance;
        // With FlipZoomDirection set, the same pinch subtracts 0.5 instead, so zoom runs the other
        // way.
        m_zoomAmount += FlipZoomDirection ? -zoom : zoom;
        return true;
    }
}
