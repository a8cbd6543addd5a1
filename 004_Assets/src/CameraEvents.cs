/*
 * Input-interpreter component for camera gestures that holds static switches and thresholds shared
 * by every instance: axis flips, a drag area, second-finger drag, and stopping movement while
 * dragging. Its own input flag and priority are per-instance properties. OnTwist and OnPinch
 * always return false, so they report both gestures as not handled.
 */
using Assets.Scripts.Mission.Logic.StateMachines;
using SolraDor;
using SolraDor.Common;
using SolraDor.Messenger;
using UnityEngine;

public class CameraEvents : MonoBehaviour, IInterpreter
{
    /// <summary>
    /// Static, so flipping an axis affects every CameraEvents instance at once.
    /// </summary>
    public static bool FlipYAxis = false;
    public static bool FlipXAxis = false;

    public bool InputEnabled { get; set; }
    public virtual float InputPriority { get; set; }

    private const float CameraDragAreaHeight = 0.25f;
    public static bool EnableDragArea = false;
    public static bool EnableSecondFingerDrag = false;
    /// <summary>
    /// The two thresholds and the rotate multiplier below tune this switch. They are static like
    /// it.
    /// </summary>
    public static bool StopMovementWhileDragging = false;

    public static float StopMovementWhileDraggingTimeThreshold = 0.1f;
    public static float StopMovementWhileDraggingDistanceThreshold = 5.0f;
    public static float StopMovementRotateMultiplier = 2.0f;
    public static bool RealignOnSecondFingerTap = false;

    private MoveToEvent m_moveToEvent;
    private DispatcherType m_lastMoveToEventDispatcherType;

    protected float m_stopMovingMaxTime;
    private bool m_stopMovement;
    private bool m_wasMoving;
    [SerializeField] public float TapLockDuraction = 0.35f;

    void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void OnMoveTo(MoveToEvent _event)
    {
    }

    public bool OnTwist(TwistEvent _event)
    {
        // False reports the twist as not handled.
        return false;
    }

    public bool OnPinch(PinchEvent _event)
    {
        // False reports the pinch as not handled.
        return false;
    }

    public void OnUpdate()
    {
    }

    public void ClearEvents()
    {
    }
}
