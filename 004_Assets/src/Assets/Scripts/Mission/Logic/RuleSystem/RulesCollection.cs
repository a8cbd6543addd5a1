using System.Collections.Generic;
using System.Collections.ObjectModel;
using static Assets.Scripts.Mission.Definitions.RuleData;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class RulesCollection
    {
        /// <summary>
        /// The parameter values live in a class instance, so copies of the struct share them.
        /// </summary>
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

            /// <summary>
            /// default(RuleParamPair), and array slots, skip this constructor and leave m_Params
            /// null; the members below handle null.
            /// </summary>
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
                // With no store, a new empty array comes back on each read, so writes to it are
                // lost.
                get { return m_Params != null ? m_Params.Values : new object[0]; }
            }

            public int Count
            {
                get { return m_Params != null ? m_Params.Values.Length : 0; }
            }

            public void AddParamValue(object _value)
            {
                // A store made here belongs only to this copy of the struct; earlier copies do not
                // see it.
                if (m_Params == null)
                {
                    m_Params = new ParamStore();
                }
                object[] values = m_Params.Values;
                // Each value costs one reallocation and copy; for example, 2 values grow to an
                // array of 3, and the new value goes in the last slot.
                System.Array.Resize(ref values, values.Length + 1);
                values[values.Length - 1] = _value;
                m_Params.Values = values;
            }
        }

        private readonly BBList<IRule>[,] m_Rules;

        private readonly IRule[] m_RulesPerType;

        /// <summary>
        /// Creates the rule of each pair (by its definition's class, given the definition and the parameters), one per rule type id.
        /// </summary>
        public RulesCollection(BBList<RulesCollection.RuleParamPair> _rules)
        {
            // One slot per pair, at the pair's index; skipped pairs leave their slot null.
            this.m_RulesPerType = new IRule[_rules.Count];
            for (int i = 0; i < _rules.Count; ++i)
            {
                RulesCollection.RuleParamPair pair = _rules[i];
                // Placeholder pairs, and pairs without a definition or class type, get no rule.
                if (pair.IsNull || pair.RuleDefinition == null || pair.RuleDefinition.ClassType == null)
                {
                    continue;
                }
                // Needs a constructor, public or not, that takes exactly (IRuleDefinition,
                // IEnumerable<float>); without one the slot stays null without notice.
                System.Reflection.ConstructorInfo constructor = pair.RuleDefinition.ClassType.GetConstructor(
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                    null, new System.Type[] { typeof(IRuleDefinition), typeof(IEnumerable<float>) }, null);
                if (constructor != null)
                {
                    // An exception thrown inside the rule's constructor comes out wrapped in a
                    // TargetInvocationException.
                    this.m_RulesPerType[i] = (IRule)constructor.Invoke(new object[] { pair.RuleDefinition, pair.Parameters });
                }
            }
        }

        /// <summary>
        /// The rules of the collection, in the order of their rule type ids.
        /// </summary>
        public IEnumerable<IRule> Rules
        {
            get
            {
                // Lazy: the slots are walked on each enumeration, and null slots are skipped.
                foreach (IRule rule in this.m_RulesPerType)
                {
                    if (rule != null)
                    {
                        yield return rule;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the read-only collection into a new list.
        /// </summary>
        public RulesCollection(ReadOnlyCollection<RulesCollection.RuleParamPair> _rules)
            : this(new BBList<RulesCollection.RuleParamPair>(_rules))
        {
        }
    }
}
