/*
 * Picks the next sound by drawing a uniform random index each time a future is pushed; the sound
 * list goes to the base class constructor.
 */
using Assets.Scripts.Audio;

using System.Collections.Generic;
using Database;

namespace Assets.Scripts.Audio
{
    public class AudioPlayBehaviourRandom : AudioPlayBehaviourBase
    {
        public AudioPlayBehaviourRandom(List<AudioControllerDef.SoundProperty> _list)
            : base(_list)
        {
        }

        public override EPlayBehaviour EPlayBehaviour { get { return EPlayBehaviour.Random; } }

        protected override Future PushFuture()
        {
            // UnityEngine.Random.Range with int bounds excludes the maximum, so with three sounds
            // the index is 0, 1 or 2.
            return new Future { Index = UnityEngine.Random.Range(0, m_rawSoundPropertiesConfig.Count) };
        }

        public const string Description = "Random: This behaviour will get a random sound every time it is played.";

        #region Private

        private readonly float m_randomWeightSum;
        
        #endregion
    }
}
