/*
 * Base class for the triggers a rule holds. It stores the trigger's type and owning rule, set once
 * through the constructor, plus frequency, categories, sign, a predicate and two flags that
 * callers or subclasses set through the properties. IsActive is the only check that uses stored
 * state: it runs the predicate, or reports true when none is set. Frequency matching, category
 * matching and Reset are virtual hooks that accept everything or do nothing in this base, so
 * subclasses decide how they filter.
 */
using Assets.Scripts.Engine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using System;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    public abstract class TriggerBase<T> : ITrigger
        where T : IRulesCarrier
    {
        protected ETriggerCategoryFlags m_Categories;
        private ETriggerFrequency m_Frequency;
        private ETriggerType m_Type;
        private ETriggerSign m_ETriggerSign;

        private IRule m_Owner;
        private Predicate<ITrigger, IRulesCarrier, IBuffedStatsCollectionHandle> m_Predicate;
        private bool m_TriggerCondition;
        private bool m_IsMandatory;

        /// <summary>
        /// Type and Owner are assigned only by the other constructor, because their setters are
        /// private and never called here, so a trigger built this way stays Invalid with a null
        /// owner.
        /// </summary>
        protected TriggerBase() : this(ETriggerType.Invalid, null)
        {
        }

        protected TriggerBase(ETriggerType _type, IRule _owner)
        {
            m_Type = _type;
            m_Owner = _owner;
        }

        public ETriggerFrequency Frequency
        {
            get { return m_Frequency; }
            protected set
            {
                m_Frequency = value;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can compute its categories instead of returning the stored flags.
        /// The protected setter and the protected field are the two ways to store them.
        /// </summary>
        public virtual ETriggerCategoryFlags Categories
        {
            get { return m_Categories; }
            protected set
            {
                m_Categories = value;
            }
        }

        public ETriggerType Type
        {
            get { return m_Type; }
            private set
            {
                m_Type = value;
            }
        }

        public ETriggerSign Sign
        {
            get { return m_ETriggerSign; }
            set
            {
                m_ETriggerSign = value;
            }
        }

        public IRule Owner
        {
            get { return m_Owner; }
            private set
            {
                m_Owner = value;
            }
        }

        public Predicate<ITrigger, IRulesCarrier, IBuffedStatsCollectionHandle> Predicate
        {
            get { return m_Predicate; }
            set
            {
                m_Predicate = value;
            }
        }

        public bool TriggerCondition
        {
            get { return m_TriggerCondition; }
            set
            {
                m_TriggerCondition = value;
            }
        }

        public bool IsMandatory
        {
            get { return m_IsMandatory; }
            set
            {
                m_IsMandatory = value;
            }
        }

        /// <summary>
        /// The base answer is true whatever Frequency holds.
        /// </summary>
        public virtual bool IsFrequencyMatching
        {
            get { return true; }
        }

        /// <summary>
        /// The base answer is true for any entity, whatever Categories holds.
        /// </summary>
        public virtual bool GetIsCategoryMatching(IRulesCarrier _entity)
        {
            return true;
        }

        public virtual bool IsActive(IRulesCarrier _entity, IBuffedStatsCollectionHandle _stats)
        {
            // A null predicate counts as active. Otherwise the predicate receives this trigger,
            // the entity and the stats handle, so it can read the trigger's own settings along
            // with the entity's stats.
            return m_Predicate == null || m_Predicate(this, _entity, _stats);
        }

        /// <summary>
        /// The base keeps no per-use state, so there is nothing to reset here.
        /// </summary>
        public virtual void Reset()
        {
        }
    }
}
