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

        protected TriggerBase(ETriggerType _type, IRule _owner)
        {
        }

        public ETriggerFrequency Frequency
        {
            protected set
            {
            }
        }

        public virtual ETriggerCategoryFlags Categories
        {
            protected set
            {
            }
        }

        public ETriggerType Type
        {
            private set
            {
            }
        }

        public ETriggerSign Sign
        {
            set
            {
            }
        }

        public IRule Owner
        {
            private set
            {
            }
        }

        public Predicate<ITrigger, IRulesCarrier, IBuffedStatsCollectionHandle> Predicate
        {
            set
            {
            }
        }

        public bool TriggerCondition
        {
            set
            {
            }
        }

        public bool IsMandatory
        {
            set
            {
            }
        }

        public virtual void Reset()
        {
        }
    }
}
