/*
 * Objective outcome; Undefined is first, so it is the default value.
 */
namespace Mission {
    public enum EObjectiveResult {
        Undefined,
        Fulfilled,
        Failed,
    }
}
