using System.Collections.Generic;
using System.Collections.ObjectModel;
using static Assets.Scripts.Mission.Definitions.RuleData;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class RulesCollection
    {
        public struct RuleParamPair
        {
            /// <summary>
            /// Holds the parameter values so that copies of the pair share them.
            /// </summary>
            private sealed class ParamStore
            {
                public object[] Values = new object[0];
            }

            public IRuleDefinition RuleDefinition;

            public IEnumerable<float> Parameters;

            private ParamStore m_Params;

            private bool m_IsNull;

            public RuleParamPair()
            {
                RuleDefinition = null;
                Parameters = null;
                m_Params = new ParamStore();
                m_IsNull = false;
            }

            /// <summary>
            /// A placeholder pair for a rule type that is not used.
            /// </summary>
            public bool IsNull
            {
                get { return m_IsNull; }
                set { m_IsNull = value; }
            }

            /// <summary>
            /// The parameter values of the rule, one per stack.
            /// </summary>
            public object[] Params
            {
                get { return m_Params != null ? m_Params.Values : new object[0]; }
            }

            public int Count
            {
                get { return m_Params != null ? m_Params.Values.Length : 0; }
            }

            public void AddParamValue(object _value)
            {
                if (m_Params == null)
                {
                    m_Params = new ParamStore();
                }
                object[] values = m_Params.Values;
                System.Array.Resize(ref values, values.Length + 1);
                values[values.Length - 1] = _value;
                m_Params.Values = values;
            }
        }

        private readonly BBList<IRule>[,] m_Rules;

        private readonly IRule[] m_RulesPerType;

        public RulesCollection(BBList<RulesCollection.RuleParamPair> _rules)
        {
        }

        public RulesCollection(ReadOnlyCollection<RulesCollection.RuleParamPair> _rules)
            : this(new BBList<RulesCollection.RuleParamPair>(_rules))
        {
        }
    }
}
