/*
 * Holds a list of triggers with a read-only view over it. The constructor creates only the list
 * and its view; the array of lists by type is not created there.
 */
using System.Collections.ObjectModel;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
        public class TriggerSet
        {
            private readonly BBList<ITrigger>[] m_TriggersByType;

            private readonly BBList<ITrigger> m_Triggers;

            private readonly ReadOnlyCollection<ITrigger> m_TriggersAccess;

            public TriggerSet()
            {
                this.m_Triggers = new BBList<ITrigger>();
                this.m_TriggersAccess = new ReadOnlyCollection<ITrigger>(this.m_Triggers);
            }

            public void Clear()
            {
            }
        }
}
