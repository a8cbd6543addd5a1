/*
 * Base for the running instance that an effect's Apply returns. It remembers the effect that
 * created it, leaves Update (true while still running) and Abort to subclasses, and by default
 * does not demand aborting all.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public abstract class EffectInstanceBase : IEffectInstance
    {
        IEffect m_effect;

        protected EffectInstanceBase() : this(null)
        {
        }

        protected EffectInstanceBase(IEffect _effect)
        {
            m_effect = _effect;
        }

        public IEffect Effect
        {
            get { return m_effect; }
            private set { m_effect = value; }
        }
        public virtual bool DemandAbortAll
        {
            get { return false; }
        }

        public abstract bool Update();

        public abstract void Abort();
    }
}
