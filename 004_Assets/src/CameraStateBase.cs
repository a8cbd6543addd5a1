using Assets.Scripts.Mission.Camera;
using UnityEngine;

public abstract class CameraStateBase : MonoBehaviour, ICameraState
{
    /// <summary>
    /// Static, so one switch covers every camera state.
    /// </summary>
    public static bool Debugging = false;

    [SerializeField] protected FieldOfViewValues m_fieldOfViewValues;

    protected float m_outputFieldOfView;

    [SerializeField] protected AcierCameraController.ECameraState m_stateType;
    [SerializeField] protected bool m_outlines;
    [SerializeField] protected bool m_drawAvatar = true;
    [SerializeField] protected bool m_spherecastAvoidance = true;

    /// <summary> The field of view this state last computed. </summary>
    public float CurrentFieldOfView
    {
        get { return m_outputFieldOfView; }
    }

    /// <summary> Whether objects get outlined while this state is active. </summary>
    public bool Outlines
    {
        get { return m_outlines; }
    }

    /// <summary> Whether the player's avatar is drawn while this state is active. </summary>
    public bool DrawAvatar
    {
        get { return m_drawAvatar; }
    }

    /// <summary> Whether the camera avoids obstacles with a sphere cast in this state. </summary>
    public bool SpherecastAvoidance
    {
        get { return m_spherecastAvoidance; }
    }

    /// <summary> The controller state this camera state stands for. </summary>
    public AcierCameraController.ECameraState StateType
    {
        get { return m_stateType; }
    }

    public virtual void CopyFrom(ICameraState _src)
    {
    }

    public virtual void StartState(ICameraState _previous)
    {
    }

    public abstract void EndState();

    /// <summary>
    /// Takes the values of the state of the same type on the given template object.
    /// </summary>
    public void Initialize(GameObject _template)
    {
        // A null template leaves this state's values unchanged.
        if (_template == null)
        {
            return;
        }

        // GetType gives the concrete subclass, so only a state of the very same type is copied,
        // and copying from itself is skipped.
        ICameraState template = _template.GetComponent(GetType()) as ICameraState;
        if (template != null && !ReferenceEquals(template, this))
        {
            CopyFrom(template);
        }
    }

    /// <summary>
    /// Ends the state and takes it off its object.
    /// </summary>
    public void RemoveState()
    {
        // EndState runs first. Unity's Destroy removes the component only at the end of the frame,
        // so it is still present until then.
        EndState();
        Destroy(this);
    }

    public virtual void UpdateState()
    {
    }
}
