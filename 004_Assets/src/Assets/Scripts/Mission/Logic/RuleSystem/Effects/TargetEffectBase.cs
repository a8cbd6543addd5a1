/*
 * Base for effects that act on one target entity chosen by a target source. ComputeTargetEntityId
 * takes the id of the rules carrier itself, or the target held by a carrier that is an
 * ITargetCarrier. In any other case it logs an error and stores EntityId.InvalidId. Prepare does
 * nothing at this level.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
        public abstract class TargetEffectBase<T> : EffectBase<T>, ITargetCarrier, IEffect, ITargetEffect where T : IRulesCarrier
        {
            public ETargetSource TargetSource
            {
                get { return this.m_targetSource; }
            }

            public EntityId TargetEntityId
            {
                get { return this.m_TargetEntityId; }
                set
                {
                    this.m_TargetEntityId = value;
                }
            }

            public virtual void ComputeTargetEntityId(IRulesCarrier _rulesCarrier)
            {
                switch (this.m_targetSource)
                {
                    case ETargetSource.RuleOwner:
                        {
                            // With RuleOwner as source the effect targets the carrier it runs on.
                            this.TargetEntityId = _rulesCarrier.Id;
                            break;
                        }
                    case ETargetSource.Payload:
                        {
                            // With Payload as source the carrier must itself carry a target, whose
                            // id is copied unchanged.
                            if (_rulesCarrier is ITargetCarrier)
                            {
                                this.TargetEntityId = ((ITargetCarrier)_rulesCarrier).TargetEntityId;
                            }
                            else
                            {
                                Debug.LogError(typeof(TargetEffectBase<T>).Name + " needs a target carrier");
                                this.m_TargetEntityId = EntityId.InvalidId;
                            }
                            break;
                        }
                    // Any source other than the two above leaves the effect with an invalid target
                    // id.
                    default:
                        Debug.LogError(typeof(TargetEffectBase<T>).Name + " no predefined m_targetSource specified: " + this.m_targetSource);
                        this.m_TargetEntityId = EntityId.InvalidId;
                        break;
                }
            }

            /// <summary>
            /// Empty here, so preparing an effect of this base does not compute its target.
            /// </summary>
            public override void Prepare(IRulesCarrier _entity)
            {
            }

            protected readonly ETargetSource m_targetSource;

            private EntityId m_TargetEntityId;
        }
}
