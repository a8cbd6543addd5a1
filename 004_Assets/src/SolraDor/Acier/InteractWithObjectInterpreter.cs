/*
 * An icon interpreter for object interaction that keeps a drag plane and has its own per-frame
 * OnUpdate.
 */
using Assets.Scripts.Mission.Logic.Entities;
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
