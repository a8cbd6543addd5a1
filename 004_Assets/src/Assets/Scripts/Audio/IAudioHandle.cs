using Assets.Scripts.Audio;
using Database;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public interface IAudioHandle : IAudioLoadHandle, IAudioPlayHandle
    {
        /// <summary>
        /// Swaps what happens to the loaded sounds once playback stops or finishes.
        /// </summary>
        void ChangeStoppedFinishedStrategy(EStoppedFinishedStrategy _eStrategy);

        GameID GetControllerGameID();

        /// <summary> 0 plays the sound in 2D, 1 fully in 3D. </summary>
        void Set3DSpatialBlend(float _blend);

        /// <summary> Plays the sound once, as it is set up. </summary>
        AudioManager.PlayResult ManualPlay();

        /// <summary> Stops the sound and unloads it: the handle is done with. </summary>
        void ReleaseAudioHandle();
    }
}
