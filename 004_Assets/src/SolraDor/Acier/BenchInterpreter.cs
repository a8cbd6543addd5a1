using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using SolraDor.Messenger;
using UnityEngine;
using SolraDor.Common;


namespace SolraDor.Acier
{
    public class BenchInterpreter : HotspotInterpreter
    {
        protected override void OnSetSelectedEnemy( EnemyCharacter _enemy )
        {
        }

        /// <summary>
        /// A kill the player chose from the bench: the player's bench kill executes it.
        /// </summary>
        protected override bool OnKillFromHotspot(Assets.Scripts.Mission.Logic.EntityId _id)
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            // With no player or no bench kill, the kill fails and returns false instead of
            // throwing.
            return player != null && player.KillFromBench != null && player.KillFromBench.Kill(_id);
        }
    }
}
