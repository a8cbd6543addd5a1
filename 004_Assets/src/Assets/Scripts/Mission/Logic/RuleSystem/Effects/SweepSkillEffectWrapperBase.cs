/*
 * Base for skill effects that sweep over time and apply a set of wrapped effects once to each
 * target the sweep reaches. Apply clones a prototype SkillEffectsWrapper, binds the carrier, its
 * stats and the payload to the clone, and hands it to the subclass's CreateEffectInstance. On each
 * Update the instance advances by frame time over the duration and lets the subclass fill the
 * target list through OnSweepUpdate. It then applies the wrapper to each new target with an
 * entity-id payload and calls OnSweepHitPostEffect. The instance ends once progress reaches 1.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public abstract class SweepSkillEffectWrapperBase<T, TPayload, TTargetType> : SkillEffectBase<T, TPayload> where T : ISkillsCarrier where TPayload : ISkillPayload where TTargetType : class, IEntity
    {
        protected abstract class SweepEffectInstanceBase : EffectInstanceBase
        {
            protected readonly SkillEffectsWrapper m_wrapper;

            protected readonly TTargetType m_entity;
         
            /// <summary>
            /// Fraction of the sweep done, from 0 up to at most 1.
            /// </summary>
            protected float m_progress;

            /// <summary>
            /// Filled by the subclass in OnSweepUpdate and emptied at the end of each Update, so it
            /// holds only the targets found in the current frame.
            /// </summary>
            protected readonly BBList<EntityId> m_targetList;

            /// <summary>
            /// Targets this instance has already hit. It is never cleared, so a target is hit at
            /// most once per sweep.
            /// </summary>
            private readonly BBList<EntityId> m_excludeList;

            /// <summary>
            /// Static and shared by all sweep instances of the same generic types. It is cleared
            /// before each use and only collects the instances of the current call.
            /// </summary>
            private static readonly BBList<IEffectInstance> s_effectInstances = new BBList<IEffectInstance>();

            protected SweepEffectInstanceBase(IEffect _effect, TTargetType _entity, SkillEffectsWrapper _wrapper) : base(_effect)
            {
                m_entity = _entity;
                m_wrapper = _wrapper;
                m_targetList = new BBList<EntityId>();
                m_excludeList = new BBList<EntityId>();
            }

            protected abstract void OnSweepUpdate();
          
            protected abstract void OnSweepHitPostEffect(EntityId _targetId);

            /// <summary>
            /// Moves the sweep on over its duration; each newly swept target gets the wrapped effects once.
            /// </summary>
            public override bool Update()
            {
                SweepSkillEffectWrapperBase<T, TPayload, TTargetType> effect = (SweepSkillEffectWrapperBase<T, TPayload, TTargetType>)Effect;
                // Example: with a duration of 2 and a frame of 0.5 seconds, each update adds 0.25,
                // so the fourth update reaches 1. A duration of 0 or less finishes in the first
                // update. Min keeps progress from passing 1.
                m_progress = effect.m_duration > 0f ? System.Math.Min(1f, m_progress + UnityEngine.Time.deltaTime / effect.m_duration) : 1f;
                OnSweepUpdate();
                foreach (EntityId targetId in m_targetList)
                {
                    // Duplicates within one frame and targets hit in earlier frames are skipped
                    // here.
                    if (m_excludeList.Contains(targetId))
                    {
                        continue;
                    }
                    m_excludeList.Add(targetId);
                    // The one wrapper's payload is replaced per target, so each wrapped skill
                    // effect receives this target's id when SkillEffectsWrapper.PrepareEffect runs
                    // inside ApplyEffects.
                    m_wrapper.Payload = new EntityIdSkillPayload(targetId);
                    s_effectInstances.Clear();
                    m_wrapper.ApplyEffects(s_effectInstances);
                    OnSweepHitPostEffect(targetId);
                }
                m_targetList.Clear();
                // Targets found on the update that reaches 1 are still processed before false ends
                // the instance.
                return m_progress < 1f;
            }

            public override void Abort()
            {
            }
        }

        public delegate void SweepCallback(TTargetType _entity, float _progress, BBList<EntityId> _targetIds);
      
        protected abstract IEffectInstance CreateEffectInstance(TTargetType _entity, SkillEffectsWrapper _wrapper);

        private readonly SkillEffectsWrapper m_wrapperPrototype;

        private readonly float m_duration;

        /// <summary>
        /// Starts the sweep of the carrier with a copy of the wrapped effects bound to it.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, Stats.IBuffedStatsCollectionHandle _stats)
        {
            // A carrier that is not a TTargetType, or a missing prototype, gives no sweep and no
            // instance.
            TTargetType entity = _entity as TTargetType;
            if (entity == null || m_wrapperPrototype == null)
            {
                return null;
            }
            // The clone is shallow (EffectsWrapper uses MemberwiseClone). Entity, stats and
            // payload set here belong to this sweep, while the effects list stays shared with the
            // prototype.
            SkillEffectsWrapper wrapper = (SkillEffectsWrapper)m_wrapperPrototype.Clone();
            wrapper.Entity = _entity;
            wrapper.StatValueCollection = _stats.StatValueCollection;
            wrapper.Payload = Payload;
            return CreateEffectInstance(entity, wrapper);
        }
    }
}
