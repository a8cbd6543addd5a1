/*
 * Unit that is started and stopped explicitly and advanced through UpdateFrame by a game-time
 * delta.
 */
namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public interface IAutoUpdateable
    {
        void Start();
        
        void Stop();

        bool IsRunning { get; }

        bool UpdateFrame(float _gameTimeDelta);
    }
}
