/*
 * Singleton<T> subclass holding thirteen readonly GameID fields, one per named mixing group.
 * Readonly fields can be assigned only in an initializer or the constructor, never changed
 * afterwards.
 */
using System;
using SolraDor.Utils;
using Database;

namespace Assets.Scripts.Audio
{
    public class MixingGroupGlobalGameIds : Singleton<MixingGroupGlobalGameIds>
    {
        public readonly GameID Explosions;
        public readonly GameID WorldObjects;
        public readonly GameID WeaponNoDuck;
        public readonly GameID Environment;
        public readonly GameID Default;
        public readonly GameID Music;
        public readonly GameID EagleVision;
        public readonly GameID Footsteps;
        public readonly GameID UI;
        public readonly GameID Animus;
        public readonly GameID Player;
        public readonly GameID NPC;
        public readonly GameID WeaponDuck;
    }
}
