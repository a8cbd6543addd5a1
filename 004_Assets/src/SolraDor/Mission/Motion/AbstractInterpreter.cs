/*
 * Base interpreter for input. It holds an enabled flag (false by default) and a priority (0 by
 * default), both overridable. By default it returns false for twist and pinch events and does
 * nothing on update.
 */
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

        public virtual bool InputEnabled { get { return m_inputEnabled; } set { m_inputEnabled = value; } }
        public virtual float InputPriority { get { return m_inputPriority; } set { m_inputPriority = value; } }

        public virtual bool OnTwist(TwistEvent _event) { return false; }
        public virtual bool OnPinch(PinchEvent _event) { return false; }

        public virtual void OnUpdate() {}
    }
}
