/*
 * Base for triggers that carry a target. The target source is readonly, so it can only be fixed in
 * a constructor, while anyone can set the target entity id.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
        public abstract class TargetTriggerBase<T> : TriggerBase<T>, ITargetCarrier, ITrigger, ITargetTrigger where T : IRulesCarrier
        {
            public ETargetSource TargetSource
            {
                get { return this.m_targetSource; }
            }

            public EntityId TargetEntityId
            {
                get { return this.m_targetEntityId; }
                set
                {
                    this.m_targetEntityId = value;
                }
            }

            protected readonly ETargetSource m_targetSource;

            private EntityId m_targetEntityId;
        }
}
