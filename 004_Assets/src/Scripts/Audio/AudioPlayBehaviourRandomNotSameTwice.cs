using System;
using Database;
using SolraDor;

namespace Assets.Scripts.Audio
{
    public class AudioPlayBehaviourRandomNotSameTwice : AudioPlayBehaviourBase
    {
        public const string Description =
            "Random Not Same Twice: This behaviour will get a random sound every time it is played, but never the same sound twice in a row.";

        private readonly float m_randomWeightSum;

        private static int m_sharedIndex;
    }
}
