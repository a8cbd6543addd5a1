/*
 * Gives a target super buffs tied to a rule definition id and keeps them only while a condition
 * holds. Apply passes the generator, rule definition id, activity predicate, entity, target id and
 * a shared static list to BuffEffectHelper.ApplySuperBuffs and returns what it gives back. The
 * nested instance tests the predicate on each update and aborts when it fails; otherwise it runs
 * while its buff runs. Aborting deactivates the buff's type under the rule definition id in the
 * target's super buff stats.
 */
using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
        public class SuperBuffEffect<T> : TargetEffectBase<T> where T : IRulesCarrier
        {
            /// <summary>
            /// Holds what Update and Abort need: the target, the buff, the rule definition id and
            /// the activity predicate.
            /// </summary>
            public class EffectInstance : EffectInstanceBase
            {
                private readonly ISuperBuffsStatsCarrier m_TargetEntity;

                private readonly IBuff m_Buff;

                private readonly int m_RuleDefinitionId;

                private readonly Predicate<ISuperBuffsStatsCarrier> m_ActivityPredicate;

                public EffectInstance(IEffect _effect, ISuperBuffsStatsCarrier _targetEntity, IBuff _buff, int _ruleDefinitionId, Predicate<ISuperBuffsStatsCarrier> _activityPredicate)
                    : base(_effect)
                {
                    m_TargetEntity = _targetEntity;
                    m_Buff = _buff;
                    m_RuleDefinitionId = _ruleDefinitionId;
                    m_ActivityPredicate = _activityPredicate;
                }

                /// <summary>
                /// The super buff stays as long as it runs and the activity predicate holds.
                /// </summary>
                public override bool Update()
                {
                    // A null predicate sets no condition, so only the buff's IsRunning decides.
                    // When the predicate fails, Abort removes the buff before false ends the
                    // instance.
                    if (m_ActivityPredicate != null && !m_ActivityPredicate(m_TargetEntity))
                    {
                        Abort();
                        return false;
                    }
                    return m_Buff.IsRunning;
                }

                public override void Abort()
                {
                    // Deactivation goes by the pair of rule definition id and buff type, not by
                    // the buff object itself.
                    this.m_TargetEntity.SuperBuffsStatsHandle.DeactivateBuff(this.m_RuleDefinitionId, this.m_Buff.Definition.Type);
                }
            }
            
            private readonly IBuffGenerator m_BuffGenerator;

            private readonly int m_RuleDefinitionId;

            private readonly Predicate<ISuperBuffsStatsCarrier> m_ActivityPredicate;

            /// <summary>
            /// Static, so one list is shared by every SuperBuffEffect of the same T and is passed
            /// to the helper on each Apply.
            /// </summary>
            private static readonly BBList<IBuff> s_BuffList = new BBList<IBuff>();

            /// <summary>
            /// Makes the buffs of the generator and adds them as super buffs of the rule definition to the target's stats.
            /// </summary>
            protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
            {
                return BuffEffectHelper.ApplySuperBuffs(this, m_BuffGenerator, m_RuleDefinitionId, m_ActivityPredicate, _entity, TargetEntityId, s_BuffList);
            }
        }
}
