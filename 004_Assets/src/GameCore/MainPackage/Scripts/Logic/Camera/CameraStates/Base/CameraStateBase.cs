using Assets.Scripts.Mission.Camera;
using UnityEngine;

public abstract class CameraStateBase : MonoBehaviour, ICameraState
{
    public static bool Debugging = false;

    [SerializeField] protected FieldOfViewValues m_fieldOfViewValues;

    protected float m_outputFieldOfView;

    public virtual void CopyFrom(ICameraState _src)
    {
    }

    public virtual void StartState(ICameraState _previous)
    {
    }

    public abstract void EndState();

    public virtual void UpdateState()
    {
    }
}
