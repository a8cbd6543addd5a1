using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Messaging;
using FensaZa.Shared.MissionHolder;
using UnityEngine;
using Logger = SolraDor.Utils.Logger;

namespace SolraDor.Acier
{
    public class InteractWithObjectInterpreter : IconInterpreter
    {
        private Plane m_dragPlane;

        public InteractWithObjectInterpreter()
        {
        }

        public override void OnUpdate()
        {
        }
    }
}
