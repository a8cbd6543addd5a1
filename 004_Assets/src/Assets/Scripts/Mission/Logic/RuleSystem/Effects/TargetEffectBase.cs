using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
        public abstract class TargetEffectBase<T> : EffectBase<T>, ITargetCarrier, IEffect, ITargetEffect where T : IRulesCarrier
        {
            public EntityId TargetEntityId
            {
                set
                {
                    this.m_TargetEntityId = value;
                }
            }

            public virtual void ComputeTargetEntityId(IRulesCarrier _rulesCarrier)
            {
                switch (this.m_targetSource)
                {
                    case ETargetSource.Self:
                        {
                            this.TargetEntityId = new EntityId(EntityId.EEntityType.Character, (int)_rulesCarrier.Id);
                            break;
                        }
                    case ETargetSource.Target:
                        {
                            if (_rulesCarrier is ITargetCarrier)
                            {
                                this.TargetEntityId = ((ITargetCarrier)_rulesCarrier).TargetEntityId;
                            }
                            else
                            {
                                Clog.Fatal(Clog.Name(typeof(TargetEffectBase<T>).Name) + " needs a target carrier");
                                this.m_TargetEntityId = EntityId.Null;
                            }
                            break;
                        }
                    default:
                        Clog.Fatal(Clog.Name(typeof(TargetEffectBase<T>).Name) + " no predefined m_targetSource specified: " + this.m_targetSource);
                        this.m_TargetEntityId = EntityId.Null;
                        break;
                }
            }

            public override void Prepare(IRulesCarrier _entity)
            {
            }

            protected readonly ETargetSource m_targetSource;

            private EntityId m_TargetEntityId;
        }
}
