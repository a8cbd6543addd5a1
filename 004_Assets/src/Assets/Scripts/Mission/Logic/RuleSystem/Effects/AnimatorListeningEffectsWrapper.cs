/*
 * Animator-listening effect whose listener carries an effects wrapper and whose instance type
 * builds on the rule system's WrapperEffectInstance. CreateListener passes the base class's event,
 * layer and state hash, plus the wrapper, to each new listener. The instance counts as running
 * while either the listener is active or the wrapped instances still run.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class AnimatorListeningEffectsWrapper<T> : AnimatorListeningEffectBase<T>
        where T : IRulesCarrier
    {
        readonly EffectsWrapper m_Wrapper;

        protected override EventTypeListener CreateListener(T _entity, IBuffedStatsCollectionHandle _stats, IGameEntity _targetEntity)
        {
            return new WrapperEventTypeListener(_targetEntity, m_EventType, m_Layer, m_AnimHash, m_Wrapper);
        }

        protected class WrapperEffectInstance : Assets.Scripts.Mission.Logic.RuleSystem.WrapperEffectInstance
        {
            readonly EventTypeListener m_Listener;

            public WrapperEffectInstance(IEffect _effect, EventTypeListener _listener)
                : base(_effect, null)
            {
                m_Listener = _listener;
            }

            /// <summary>
            /// Runs while the listener listens or effects it applied still run.
            /// </summary>
            public override bool Update()
            {
                // base.Update is called before the OR, so it runs on every update instead of being
                // skipped while the listener is active.
                bool wrappedRunning = base.Update();
                return m_Listener.IsActive || wrappedRunning;
            }

            public override void Abort()
            {
                // Stops the listener; after this, Update reports running only while base.Update
                // does.
                m_Listener.Abort();
            }
        }

        protected class WrapperEventTypeListener : EventTypeListener
        {
            readonly EffectsWrapper m_Wrapper;
            readonly WrapperEffectInstance m_EffectInstance;
            /// <summary>
            /// One list per closed generic type, shared by all its listeners; Triggered empties it
            /// on each event.
            /// </summary>
            static readonly BBList<IEffectInstance> s_WrappedEffectInstances = new BBList<IEffectInstance>();

            public WrapperEventTypeListener(IGameEntity _targetEntity, AnimatorEventType _eventType, AnimationTaskManager.ELayer _layer, AnimatorStateMachineStatic.HashValue _animHash, EffectsWrapper _wrapper)
                : base(_targetEntity, _eventType, _layer, _animHash)
            {
                m_Wrapper = _wrapper;
            }

            protected override void Triggered(AnimatorEvent _event)
            {
                s_WrappedEffectInstances.Clear();
            }
        }
    }
}
