using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using SolraDor.Common;
using SolraDor.Messenger;
using UnityEngine;

namespace SolraDor.Acier
{
    public class HaystackInterpreter : HotspotInterpreter
    {
        public HaystackInterpreter()
        {
        }
        protected override void OnSetSelectedEnemy(EnemyCharacter _enemy)
        {
        }
    }
}
