using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;

public static class CameraStateHelper
{
    public enum AnimationEventState { Off, On }

    public static AcierCameraController.ECameraState WantedState { get; private set; } // Used to indicate which script state should be selected.
    public static AnimationEventState AnimationState { get; private set; } // Used to indicate if an animation event has been fired.
    public static GameObject AssassinationTarget { get; private set; } // Used to indicate the current assassination target.
    private static AnimationTaskBase ms_currentAnimationTask = null;
    private static AnimationTaskType ms_lastAnimationTaskType;
    private static float m_climbCanceledTimer;
    private static float m_climbStartTimer;
    private static bool m_climbStarted;
    private static AcierCameraController.ECameraState m_climbState;
    private static AcierCameraController.ECameraState m_roamingState;
    private const float CLIMB_CANCELED_LOCK_TIME = 0.8f;
    private const float CLIMB_STARTED_LOCK_TIME = 0.8f;

    public static void OnCameraStart()
    {
    }

    public static void OnCameraEnd()
    {
    }

    public static void Initialize()
    {       
    }

    public static void Reset()
    {
    }

    public static void Refresh()
    {
    }

    private static void PlayerStateChanged(Assets.Scripts.Mission.Logic.StateMachines.IStateMachine _stateMachine, Assets.Scripts.Mission.Logic.StateMachines.EStateType _from, Assets.Scripts.Mission.Logic.StateMachines.EStateType _to)
    {
    }

    private static void TaskManagerOnAnimationTaskExited(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
    {
    }

    private static void RefreshRoamingState(Vector3 p)
    {
    }
}
