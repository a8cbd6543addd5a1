using SharedBaseLib.Core;

namespace Assets.Scripts.Audio
{
    public interface IStoppedFinishedStrategy
    {
        void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef);

        EStoppedFinishedStrategy EStoppedFinishedStrategy { get; }
    }
}
