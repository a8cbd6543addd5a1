/*
 * Singleton<T> subclass holding ten readonly GameID fields, one per named mixing state, assignable
 * only in an initializer or the constructor.
 */
using SolraDor.Utils;
using Database;

namespace Assets.Scripts.Audio
{
    public class MixingStatesGlobalGameIds : Singleton<MixingStatesGlobalGameIds>
    {
        public readonly GameID EagleVision;
        public readonly GameID HigherGround;
        public readonly GameID SlowMotion;
        public readonly GameID Combat;
        public readonly GameID Chase;
        public readonly GameID PlayerDie;
        public readonly GameID DebriefScreen;
        public readonly GameID Pause;
        public readonly GameID LevelStartCameraPan;
        public readonly GameID Loading;
    }
}
