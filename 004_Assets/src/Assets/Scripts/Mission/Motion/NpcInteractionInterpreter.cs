using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Messaging;
using UnityEngine;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Queries;
using Assets.Scripts.Mission.UI.InGameMenu;

namespace SolraDor.Acier
{
    public class NpcInteractionInterpreter : IconInterpreter
    {
        public NpcInteractionInterpreter()
        {

        }
    }
}
