using Database;

namespace Assets.Scripts.Audio
{
    public interface IAudioLoadHandle
    {
        void Load();
        void Unload();
        GameID AudioControllerId { get; }
    }
}
