/*
 * Picks the first configured sound every time: each pushed future has index 0, whatever the length
 * of the list.
 */
using Assets.Scripts.Audio;

using System.Collections.Generic;
using Database;

namespace Assets.Scripts.Audio
{
    public class AudioPlayBehaviourSingle : AudioPlayBehaviourBase
    {
        public AudioPlayBehaviourSingle(List<AudioControllerDef.SoundProperty> _list)
            : base(_list)
        {
        }

        public override EPlayBehaviour EPlayBehaviour { get { return EPlayBehaviour.Single; } }

        protected override Future PushFuture()
        {
            // A list with several sounds still plays only the entry at index 0.
            return new Future { Index = 0 };
        }

        public const string Description = "Single: This behaviour should be used when only one sound is connected.";
    }
}
