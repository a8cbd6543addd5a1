/*
 * Turn-based counterpart of IFrameUpdateable. It holds bucket and plain intervals and an offset in
 * turns, the next and last update turns, and counters since the last update. DoTurnUpdate receives
 * the number of turns elapsed.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface ITurnUpdateable : IUpdateable
    {
        int BucketTurnUpdateIntervalTurns { get; }

        int TurnUpdateIntervalTurns { get; }

        int TurnUpdateOffsetTurns { get; }

        int NextTurnUpdateTurn { get; }

        int LastTurnUpdateTurn { get; }

        int TurnsSinceTurnUpdate { get; }

        float TimeSinceTurnUpdate { get; }

        void ScheduleTurnUpdate(bool _resetLastTurnUpdateTurn);

        void DoTurnUpdate(int _deltaTurns);
    }
}
