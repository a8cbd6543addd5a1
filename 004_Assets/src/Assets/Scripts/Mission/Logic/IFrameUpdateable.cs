/*
 * Time-based update scheduling: an interval in seconds, an offset in percent, next and last update
 * times, and counters since the last update. ScheduleFrameUpdate can reset the last time, and
 * DoFrameUpdate receives the elapsed time.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface IFrameUpdateable : IUpdateable
    {
        float FrameUpdateIntervalSeconds { get; }

        float FrameUpdateOffsetPercent { get; }

        float NextFrameUpdateTime { get; }

        float LastFrameUpdateTime { get; }

        int TurnsSinceFrameUpdate { get; }

        float TimeSinceFrameUpdate { get; }

        void ScheduleFrameUpdate(bool _resetLastFrameUpdateTime);

        void DoFrameUpdate(float _deltaTime);
    }
}
