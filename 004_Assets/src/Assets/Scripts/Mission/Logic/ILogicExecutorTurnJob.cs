/*
 * A job scheduled by game turn number rather than by time.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface ILogicExecutorTurnJob : ILogicExecutorJob
    {
        int ExecutionGameTurn { get; }
    }
}
