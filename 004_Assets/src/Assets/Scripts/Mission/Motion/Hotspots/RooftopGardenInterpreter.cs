using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using SolraDor.Messenger;

namespace SolraDor.Acier
{
    public class RooftopGardenInterpreter : HotspotInterpreter
    {
        public RooftopGardenInterpreter()
        {
        }

        protected override void OnSetSelectedEnemy(EnemyCharacter _enemy)
        {
        }

        /// <summary>
        /// A kill from the rooftop garden needs an enemy to kill.
        /// </summary>
        protected override bool OnKillFromHotspot(EntityId _id)
        {
            return _id.IsValid();
        }
    }
}
