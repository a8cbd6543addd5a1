/*
 * Handling on stop or finish: unload all, the current one or none, or report finished.
 */
namespace Assets.Scripts.Audio
{
    public enum EStoppedFinishedStrategy
    {
        UnloadAll = 0,
        UnloadCurrent,
        UnloadNone,
        NoStopPlayAndReportFinished
    }
}
