using Assets.Scripts.Audio;
using Database;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public interface IAudioHandle : IAudioLoadHandle, IAudioPlayHandle
    {
        void ChangeStoppedFinishedStrategy(EStoppedFinishedStrategy _eStrategy);

        GameID GetControllerGameID();
    }
}
