/*
 * An effect instance that stands for a group of other effect instances. It forwards Update, Abort
 * and the abort demand to each of them. It runs as long as at least one wrapped instance is still
 * running. It copies the non-null entries it is given into a list of its own, so later changes to
 * the caller's list do not reach it.
 */
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class WrapperEffectInstance : EffectInstanceBase
    {
        /// <summary>
        /// Filled only through AddWrappedEffectInstances, so it never holds null entries.
        /// </summary>
        private readonly BBList<IEffectInstance> m_WrappedEffectInstances;

        /// <summary>
        /// Nothing is wrapped here, so the first Update returns false.
        /// </summary>
        public WrapperEffectInstance()
            : this(null, null)
        {
        }

        public WrapperEffectInstance(IEffect _effect, BBList<IEffectInstance> _wrappedEffectInstances)
            : base(_effect)
        {
            m_WrappedEffectInstances = new BBList<IEffectInstance>();
            if (_wrappedEffectInstances != null)
            {
                AddWrappedEffectInstances(_wrappedEffectInstances);
            }
        }

        /// <summary>
        /// Takes over the running instances of the wrapped effects (instant effects return none).
        /// </summary>
        public void AddWrappedEffectInstances(BBList<IEffectInstance> _effectInstances)
        {
            // Entries are appended with no duplicate check, so the same instance passed twice is
            // updated twice per Update.
            foreach (IEffectInstance instance in _effectInstances)
            {
                if (instance != null)
                {
                    m_WrappedEffectInstances.Add(instance);
                }
            }
        }

        public override bool DemandAbortAll
        {
            get
            {
                // True as soon as any wrapped instance demands it. With nothing wrapped the answer
                // is false.
                foreach (IEffectInstance instance in m_WrappedEffectInstances)
                {
                    if (instance.DemandAbortAll)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Updates the wrapped instances and drops the finished ones; runs as long as one of them runs.
        /// </summary>
        public override bool Update()
        {
            // Runs backwards so that RemoveAt does not shift entries still to be visited. Example:
            // with three instances where only the middle one returns false, index 2 is updated,
            // index 1 is removed and index 0 is updated, which leaves two instances and returns
            // true.
            for (int i = m_WrappedEffectInstances.Count - 1; i >= 0; --i)
            {
                if (!m_WrappedEffectInstances[i].Update())
                {
                    m_WrappedEffectInstances.RemoveAt(i);
                }
            }
            return m_WrappedEffectInstances.Count > 0;
        }

        public override void Abort()
        {
            // Every instance is aborted before the list is cleared, so afterwards Update and
            // DemandAbortAll both return false.
            foreach (IEffectInstance instance in m_WrappedEffectInstances)
            {
                instance.Abort();
            }
            m_WrappedEffectInstances.Clear();
        }
    }
}
