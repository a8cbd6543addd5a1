/*
 * Fades the volume to a target over a given time; it can be stopped and queried.
 */
namespace Assets.Scripts.Audio
{
    public interface IVolumeFader
    {
        void Start(float _volumeTo, float _time);
        void Stop();

        bool IsRunning { get; }
    }
}
