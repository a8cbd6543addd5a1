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
         
            protected float m_progress;

            protected readonly BBList<EntityId> m_targetList;

            private readonly BBList<EntityId> m_excludeList;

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

            public override void Abort()
            {
            }
        }

        public delegate void SweepCallback(TTargetType _entity, float _progress, BBList<EntityId> _targetIds);
      
        protected abstract IEffectInstance CreateEffectInstance(TTargetType _entity, SkillEffectsWrapper _wrapper);

        private readonly SkillEffectsWrapper m_wrapperPrototype;

        private readonly float m_duration;
    }
}
