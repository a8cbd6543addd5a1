/*
 * Time source with a flag that says whether a timer exists.
 */
namespace Mission {
    public interface IObjectiveTimer {
        int GetTime();
        bool HasTimer { get; }
    }
}
