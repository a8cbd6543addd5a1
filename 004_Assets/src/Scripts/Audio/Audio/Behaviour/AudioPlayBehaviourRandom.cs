using Assets.Scripts.Audio;

namespace Assets.Scripts.Audio
{
    public class AudioPlayBehaviourRandom : AudioPlayBehaviourBase
    {
        public const string Description = "Random: This behaviour will get a random sound every time it is played.";

        #region Private

        private readonly float m_randomWeightSum;
        
        #endregion
    }
}
