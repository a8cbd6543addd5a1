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
    }
}
