/*
 * Base job with a single Execute; the frame and turn jobs extend it.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface ILogicExecutorJob
    {
        void Execute();
    }
}
