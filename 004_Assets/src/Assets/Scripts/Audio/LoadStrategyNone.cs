/*
 * Load strategy reported as LoadNone, built on the same sound definition list as the other load
 * strategies, with LoadedSoundsCount taken from the base's m_loadedSounds.
 */
using System.Collections.Generic;
using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class LoadStrategyNone : LoadStrategyBase
    {
        public LoadStrategyNone(List<SRawSoundLoadDef> _list)
            : base(_list)
        {
        }

        public override int LoadedSoundsCount { get { return m_loadedSounds.Count; } }

        public override ELoadStrategy ELoadStrategy { get { return ELoadStrategy.LoadNone; } }

        public override void Load()
        {
        }

        public override void Unload()
        {
        }
    }
}
