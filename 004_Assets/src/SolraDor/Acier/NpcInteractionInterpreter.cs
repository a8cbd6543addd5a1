/*
 * An icon interpreter for NPC interaction that adds nothing to IconInterpreter beyond its own
 * type.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using SolraDor.Messenger;

namespace SolraDor.Acier
{
    public class NpcInteractionInterpreter : IconInterpreter
    {
        public NpcInteractionInterpreter()
        {

        }
    }
}
