using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class LoadStrategyNone : LoadStrategyBase
    {
        public override void Load()
        {
        }

        public override void Unload()
        {
        }
    }
}
