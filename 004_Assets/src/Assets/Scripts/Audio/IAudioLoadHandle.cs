using System;
using Database;

namespace Assets.Scripts.Audio
{
    public interface IAudioLoadHandle
    {
        /// <summary>
        /// PlayAudio pairs these calls, so that each Load gets one Unload and no second Load starts
        /// while one is pending.
        /// </summary>
        void Load();
        void Unload();
        GameID AudioControllerId { get; }

        /// <summary> True until the handle is disposed. </summary>
        bool IsValid();

        /// <summary> Stops and unloads the sound: the handle is done with. </summary>
        void Dispose();

        /// <summary> Plays the sound once when the condition holds. </summary>
        void Play(Func<bool> _canPlay);
    }
}
