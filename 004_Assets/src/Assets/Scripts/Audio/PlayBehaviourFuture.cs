/*
 * A settable IConstFuture holding a chosen sound index and its load definition.
 */
using Database;

namespace Assets.Scripts.Audio
{
    public class Future : IConstFuture
    {
        public Future()
        {
        }

        public int Index { get; set; }

        public SRawSoundLoadDef SoundLoadDef { get; set; }
    }
}
