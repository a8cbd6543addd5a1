using SharedBaseLib.Core;

namespace Assets.Scripts.Audio
{
    public interface IStoppedFinishedStrategy
    {
        /// <summary>
        /// Gets the sound that stopped or finished; each implementation decides whether it unloads
        /// all of the sounds, the current one, or none.
        /// </summary>
        void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef);

        EStoppedFinishedStrategy EStoppedFinishedStrategy { get; }

        /// <summary> Called when the sound finished playing. </summary>
        SimpleDelegate OnFinished { get; set; }

        /// <summary> Called when a play scheduled until the sound is loaded starts. </summary>
        SimpleDelegate OnScheduledPlay { get; set; }

        /// <summary> The handle whose playback the strategy ends. </summary>
        IAudioLoadHandle Handle { get; }
    }
}
