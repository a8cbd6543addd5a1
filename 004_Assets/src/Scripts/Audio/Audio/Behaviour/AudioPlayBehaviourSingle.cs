using Assets.Scripts.Audio;

namespace Assets.Scripts.Audio
{
    public class AudioPlayBehaviourSingle : AudioPlayBehaviourBase
    {
        public const string Description = "Single: This behaviour should be used when only one sound is connected.";
    }
}
