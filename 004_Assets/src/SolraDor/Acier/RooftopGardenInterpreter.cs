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

        /// <summary>
        /// Selecting an enemy from this hotspot changes nothing here.
        /// </summary>
        protected override void OnSetSelectedEnemy(EnemyCharacter _enemy)
        {
        }

        /// <summary>
        /// A kill the player chose from the rooftop garden: the player's rooftop garden kill executes it.
        /// </summary>
        protected override bool OnKillFromHotspot(EntityId _id)
        {
            // The && chain returns false when there is no player entity or it has no rooftop
            // garden kill, before either is used.
            PlayerCharacter player = LogicMain.PlayerEntity;
            return player != null && player.KillFromRooftopGarden != null && player.KillFromRooftopGarden.Kill(_id);
        }
    }
}
