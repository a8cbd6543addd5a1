/*
 * Sound picker exposing its current definition, take and give-back futures, and its behaviour
 * kind.
 */
using SharedBaseLib.Core;

namespace Assets.Scripts.Audio
{
    public interface IAudioPlayBehaviour : IAudioPlayBehaviourFuture
    {
        SRawSoundLoadDef Current { get; }

        IConstFuture Take { get; }
        IConstFuture GiveBack { set; }

        EPlayBehaviour EPlayBehaviour { get; }
    }
}
