/*
 * Play behaviour that picks a random configured sound index each time and never repeats the index
 * it picked just before.
 */
using System;
using System.Collections.Generic;
using Database;
using SolraDor;

namespace Assets.Scripts.Audio
{
    public class AudioPlayBehaviourRandomNotSameTwice : AudioPlayBehaviourBase
    {
        public AudioPlayBehaviourRandomNotSameTwice(List<AudioControllerDef.SoundProperty> _list)
            : base(_list)
        {
        }

        public override EPlayBehaviour EPlayBehaviour { get { return EPlayBehaviour.RandomNotSameTwiceInRow; } }

        protected override Future PushFuture()
        {
            int count = m_rawSoundPropertiesConfig.Count;
            // Random.Range with int arguments excludes its maximum, so the offset is 1 to count-1
            // and the sum modulo count never equals the previous index. Example: count 3, previous
            // 2: offset 1 gives 0 and offset 2 gives 1. With one sound or none the index is 0.
            int index = count > 1 ? (m_sharedIndex + UnityEngine.Random.Range(1, count)) % count : 0;
            m_sharedIndex = index;
            return new Future { Index = index };
        }

        public const string Description =
            "Random Not Same Twice: This behaviour will get a random sound every time it is played, but never the same sound twice in a row.";

        private readonly float m_randomWeightSum;

        /// <summary>
        /// Holds the last picked index and starts at 0, so with two or more sounds the first pick
        /// is never index 0.
        /// </summary>
        private int m_sharedIndex;
    }
}
