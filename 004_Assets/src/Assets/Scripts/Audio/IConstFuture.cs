/*
 * Read-only view of a chosen sound: its index and its load definition.
 */
namespace Assets.Scripts.Audio
{
    public interface IConstFuture
    {
        int Index { get; }
        SRawSoundLoadDef SoundLoadDef { get; }
    }
}
