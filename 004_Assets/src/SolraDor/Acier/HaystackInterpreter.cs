using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using SolraDor.Common;
using SolraDor.Messenger;
using UnityEngine;

namespace SolraDor.Acier
{
    /// <summary>
    /// Hotspot input of a player hidden in a haystack. A kill picked here is carried out by the
    /// player's haystack kill.
    /// </summary>
    public class HaystackInterpreter : HotspotInterpreter
    {
        public HaystackInterpreter()
        {
        }
        protected override void OnSetSelectedEnemy(EnemyCharacter _enemy)
        {
        }

        /// <summary>
        /// A kill the player chose from the haystack: the player's haystack kill executes it.
        /// </summary>
        protected override bool OnKillFromHotspot(Assets.Scripts.Mission.Logic.EntityId _id)
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            // False when there is no player entity or it has no haystack kill. The kill is not
            // tried then.
            return player != null && player.KillFromHaystack != null && player.KillFromHaystack.Kill(_id);
        }
    }
}
