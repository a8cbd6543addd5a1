using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class AnimatorListeningEffectsWrapper<T> : AnimatorListeningEffectBase<T>
        where T : IRulesCarrier
    {
        readonly EffectsWrapper m_Wrapper;

        protected class WrapperEffectInstance : Assets.Scripts.Mission.Logic.RuleSystem.WrapperEffectInstance
        {
            readonly EventTypeListener m_Listener;

            public override void Abort()
            {
                m_Listener.Abort();
            }
        }

        protected class WrapperEventTypeListener : EventTypeListener
        {
            readonly EffectsWrapper m_Wrapper;
            readonly WrapperEffectInstance m_EffectInstance;
            static readonly BBList<IEffectInstance> s_WrappedEffectInstances = new BBList<IEffectInstance>();

            protected override void Triggered(AnimatorEvent _event)
            {
                s_WrappedEffectInstances.Clear();
            }
        }
    }
}
