/*
 * Generic base for rule effects on a carrier type T. The public Apply casts the carrier to T and
 * forwards it to the typed Apply that subclasses implement, so applying an effect to a carrier of
 * another type throws InvalidCastException. The base also holds the effect's type, owning rule,
 * predicate and trigger categories. Prepare and Reset do nothing here; subclasses override them.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using Assets.Scripts.Engine;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;

    public abstract class EffectBase<T> : IEffect
        where T : IRulesCarrier
    {
        EEffectType m_Type;

        IRule m_Owner;

        Predicate<IEffect, IRulesCarrier> m_Predicate;

        ETriggerCategoryFlags m_Categories;

        bool m_IsAbortable;

        /// <summary>
        /// The parameterless form gives the Invalid type and no owner.
        /// </summary>
        protected EffectBase() : this(EEffectType.Invalid, null)
        {
        }

        protected EffectBase(EEffectType _type, IRule _owner)
        {
            m_Type = _type;
            // Every effect starts abortable.
            m_IsAbortable = true;
            m_Owner = _owner;
        }

        public EEffectType Type
        {
            get { return m_Type; }
            private set { m_Type = value; }
        }

        public virtual void Prepare(IRulesCarrier _entity)
        {

        }

        public virtual void Reset()
        {

        }

        public IRule Owner
        {
            get { return m_Owner; }
            private set { m_Owner = value; }
        }

        public Predicate<IEffect, IRulesCarrier> Predicate
        {
            get { return m_Predicate; }
            set { m_Predicate = value; }
        }

        public ETriggerCategoryFlags Categories
        {
            get { return m_Categories; }
            set { m_Categories = value; }
        }

        public bool IsAbortable
        {
            set { m_IsAbortable = value; }
        }

        public virtual bool GetIsCategoryMatching(IRulesCarrier _entity)
        {
            // Matches every carrier unless a subclass overrides it.
            return true;
        }

        public IEffectInstance Apply(IRulesCarrier _entity, IBuffedStatsCollectionHandle _stats)
        {
            return Apply((T)_entity, _stats);
        }

        protected abstract IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats);
    }
}
