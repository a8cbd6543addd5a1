/*
 * Exposes a pending sound future and unloads a given sound load definition.
 */
using SharedBaseLib.Core;

namespace Assets.Scripts.Audio
{
    public interface IAudioPlayBehaviourFuture
    {
        IConstFuture Future { get; }

        void Unload(SRawSoundLoadDef _def);
    }
}
