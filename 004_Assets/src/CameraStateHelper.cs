/*
 * Static selector that decides which camera state the player's current action calls for and starts
 * it on the camera controller. Initialize clears old subscriptions through Reset, then listens to
 * the player's main state machine and to base-layer animation tasks. Every relevant event goes
 * through Refresh, which asks SelectState for the wanted state. Refresh calls StartState only when
 * no state has been started yet or the wanted one differs from the last started. The climb flag,
 * the current task and the last started state are static and shared by all callers, so Initialize
 * must run before events arrive.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;

public static class CameraStateHelper
{
    public enum AnimationEventState { Off, On }

    public static AcierCameraController.ECameraState WantedState { get; private set; } // Used to indicate which script state should be selected.
    public static AnimationEventState AnimationState { get; private set; } // Used to indicate if an animation event has been fired.
    public static GameObject AssassinationTarget { get; private set; } // Used to indicate the current assassination target.
    /// <summary>
    /// The task that entered last. It is cleared only when that same task exits.
    /// </summary>
    private static AnimationTaskBase ms_currentAnimationTask = null;
    private static AnimationTaskType ms_lastAnimationTaskType;
    private static float m_climbCanceledTimer;
    private static float m_climbStartTimer;
    /// <summary>
    /// Set when a climb task enters and cleared when any climb task exits or on Reset. It overrides
    /// every other selection.
    /// </summary>
    private static bool m_climbStarted;
    private static AcierCameraController.ECameraState m_climbState;
    /// <summary>
    /// Fallback states that SelectState returns; Reset restores them to Climb and Roaming.
    /// </summary>
    private static AcierCameraController.ECameraState m_roamingState;
    private const float CLIMB_CANCELED_LOCK_TIME = 0.8f;
    private const float CLIMB_STARTED_LOCK_TIME = 0.8f;
    private static PlayerCharacter ms_player;
    private static AnimationTaskManager ms_taskManager;
    private static bool ms_cameraStarted;
    /// <summary>
    /// Together with ms_cameraStarted, this remembers what was last started so the same state is
    /// not restarted.
    /// </summary>
    private static AcierCameraController.ECameraState ms_cameraState;

    public static void OnCameraStart()
    {
    }

    public static void OnCameraEnd()
    {
    }

    /// <summary>
    /// Follows the player of the mission: its main state and its animation tasks select the camera's state.
    /// </summary>
    public static void Initialize()
    {
        // Reset first, so a second Initialize does not subscribe the handlers twice.
        Reset();
        ms_player = LogicMain.PlayerEntity;
        // Without a player or animator, nothing is subscribed and Refresh is not called.
        // WantedState then stays None until something else calls Refresh.
        if (ms_player == null || ms_player.GameAnimator == null)
        {
            ms_player = null;
            return;
        }
        ms_player.StateMachinePlayerMain.StateChanged += PlayerStateChanged;
        // Only base-layer tasks are watched.
        ms_taskManager = ms_player.GameAnimator.AnimationTasks(AnimationTaskManager.ELayer.Base);
        ms_taskManager.AnimationTaskEntered += TaskManagerOnAnimationTaskEntered;
        ms_taskManager.AnimationTaskExited += TaskManagerOnAnimationTaskExited;
        // Picks the initial state right away instead of waiting for the first event.
        Refresh();
    }

    /// <summary>
    /// Stops following the player; the camera's state is selected anew.
    /// </summary>
    public static void Reset()
    {
        // Null checks matter because a failed Initialize leaves both references null.
        if (ms_player != null)
        {
            ms_player.StateMachinePlayerMain.StateChanged -= PlayerStateChanged;
        }
        if (ms_taskManager != null)
        {
            ms_taskManager.AnimationTaskEntered -= TaskManagerOnAnimationTaskEntered;
            ms_taskManager.AnimationTaskExited -= TaskManagerOnAnimationTaskExited;
        }
        ms_player = null;
        ms_taskManager = null;
        ms_currentAnimationTask = null;
        m_climbStarted = false;
        m_climbState = AcierCameraController.ECameraState.Climb;
        m_roamingState = AcierCameraController.ECameraState.Roaming;
        // Clearing ms_cameraStarted below forces the next Refresh to call StartState, even for the
        // same state as before.
        WantedState = AcierCameraController.ECameraState.None;
        ms_cameraStarted = false;
    }

    /// <summary>
    /// Selects the state the player's action asks for (climbing, assassinating, hiding, else roaming) and starts it
    /// on the camera controller when it is not the one running.
    /// </summary>
    public static void Refresh()
    {
        // WantedState is updated even when no controller exists.
        WantedState = SelectState();
        AcierCameraController camera = AcierCameraController.Instance;
        // Example: two Refreshes in a row that both select Roaming start it once; the second
        // returns here.
        if (camera == null || (ms_cameraStarted && ms_cameraState == WantedState))
        {
            return;
        }
        // Recorded before StartState so the next comparison sees it.
        ms_cameraState = WantedState;
        ms_cameraStarted = true;
        camera.StartState(WantedState);
    }

    private static AcierCameraController.ECameraState SelectState()
    {
        // Climbing wins over assassination and hiding.
        if (m_climbStarted)
        {
            return m_climbState;
        }
        if (ms_player == null)
        {
            return m_roamingState;
        }
        // A null hideout fails every type test below, so it falls through to StealthAssassination
        // or Bench.
        HideoutObject hideout = ms_player.HiddenInEntityId.GetEntity<HideoutObject>();
        switch (ms_player.StateMachinePlayerMain.CurrentStateType)
        {
            case EStateType.PlayerMain_AssassinationStealth:
                if (hideout is Bench)
                {
                    return AcierCameraController.ECameraState.BenchAssassination;
                }
                if (hideout is Haystack)
                {
                    return AcierCameraController.ECameraState.HaystackAssassination;
                }
                if (hideout is RooftopGarden)
                {
                    return AcierCameraController.ECameraState.RooftopGardenAssassination;
                }
                return AcierCameraController.ECameraState.StealthAssassination;
            case EStateType.PlayerMain_AssassinationAir:
                return AcierCameraController.ECameraState.AirAssassination;
            case EStateType.PlayerMain_AssassinationLeap:
                return AcierCameraController.ECameraState.LeapAssassination;
            // Any hideout other than a haystack or rooftop garden, or none, gives Bench.
            case EStateType.PlayerMain_HidingInObject:
                if (hideout is Haystack)
                {
                    return AcierCameraController.ECameraState.Haystack;
                }
                if (hideout is RooftopGarden)
                {
                    return AcierCameraController.ECameraState.RooftopGarden;
                }
                return AcierCameraController.ECameraState.Bench;
            default:
                return m_roamingState;
        }
    }

    private static void PlayerStateChanged(Assets.Scripts.Mission.Logic.StateMachines.IStateMachine _stateMachine, Assets.Scripts.Mission.Logic.StateMachines.EStateType _from, Assets.Scripts.Mission.Logic.StateMachines.EStateType _to)
    {
        // The arguments are ignored; any transition re-selects.
        Refresh();
    }

    /// <summary>
    /// The player starts a task: a climb turns the camera to its climb state.
    /// </summary>
    private static void TaskManagerOnAnimationTaskEntered(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
    {
        ms_currentAnimationTask = _eventArgs.AnimationTask;
        ms_lastAnimationTaskType = _eventArgs.AnimationTask.TaskType;
        // Non-climb tasks are only recorded and cause no Refresh.
        if (ms_lastAnimationTaskType == AnimationTaskType.Climb)
        {
            m_climbStarted = true;
            Refresh();
        }
    }

    /// <summary>
    /// The player's task ends: the camera leaves the climb state when the climb ends.
    /// </summary>
    private static void TaskManagerOnAnimationTaskExited(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
    {
        // An older task that exits after a newer one entered leaves the newer one recorded.
        if (_eventArgs.AnimationTask == ms_currentAnimationTask)
        {
            ms_currentAnimationTask = null;
        }
        // Any climb exit clears the flag, so with two overlapping climbs the first exit already
        // ends the climb state.
        if (_eventArgs.AnimationTask.TaskType == AnimationTaskType.Climb)
        {
            m_climbStarted = false;
            Refresh();
        }
    }

    private static void RefreshRoamingState(Vector3 p)
    {
    }
}
