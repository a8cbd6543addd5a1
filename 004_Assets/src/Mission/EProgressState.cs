/*
 * Objective progress states; NotStarted is first, so it is the default value.
 */
namespace Mission {
    public enum EProgressState {
        NotStarted,
        InProgress,
        InRange,
        Fulfilled,
        Failed,
        Undetectable,
        NotUnlocked,
        Unlocked,
        Progressed
    }
}
