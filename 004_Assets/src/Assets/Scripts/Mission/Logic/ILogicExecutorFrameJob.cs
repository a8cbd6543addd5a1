/*
 * A job scheduled by game time rather than by turn.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface ILogicExecutorFrameJob : ILogicExecutorJob
    {
        float ExecutionGameTime { get; }
    }
}
