using System.Collections.Generic;
using Mission;
using UnityEngine;
using SolraDor.Acier;
using SolraDor.Utils;
using SolraDor.Common;
using SolraDor.Mission.Motion;
using SolraDor.Messenger;

namespace SolraDor.Mission.Motion
{
    public abstract class AbstractInterpreter : IInterpreter
    {
        List<RaycastHit> m_distanceSortedHits;
        bool m_inputEnabled = false;

        protected AbstractInterpreter()
        {
        }

        float m_inputPriority = 0;

        public virtual bool InputEnabled { set {} }
        public virtual float InputPriority { set {} }

        public virtual void OnUpdate() {}
    }
}
