/*
 * Mission lifecycle states; Running is an alias with the same value as InProgress, so the two
 * compare equal.
 */
namespace Mission {
    public enum EMissionState {
        NoMission,
        Loading,
        WaitingForGo,
        ShowIntroduction,
        ShowOutro,
        InProgress,
        Failed,
        Success,
        Reloading,
        Unloading,
        Initialized,
        RequestingPause,
        Paused,
        Running = InProgress,
    }
}
