using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using System.Diagnostics;

    [DebuggerDisplay("m_SkillType = {m_SkillType}, m_Value = {m_Value} + {m_TurnDuration} 'turns'")]
    public class ChangeSkillRankEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        private readonly Enum<SkillTypes> m_SkillType;
        private readonly int m_Value;
        private readonly int m_TurnDuration;

        private class EffectInstance : EffectInstanceBase
        {
            private readonly ISkillsCarrier m_Entity;
            private readonly Enum<SkillTypes> m_SkillType;
            private readonly int m_Value;
            private readonly int m_EndTurn;

            public EffectInstance(IEffect _effect, ISkillsCarrier _entity, Enum<SkillTypes> _skillType, int _value, int _endTurn)
                : base(_effect)
            {
                m_Entity = _entity;
                m_SkillType = _skillType;
                m_Value = _value;
                m_EndTurn = _endTurn;
            }

            /// <summary>
            /// The rank change lasts until its end turn.
            /// </summary>
            public override bool Update()
            {
                // Ends once CurrentTurn reaches the end turn. A turn duration of 0 ends on the
                // first update.
                return LogicMain.CurrentTurn < m_EndTurn;
            }

            public override void Abort()
            {
                // Reverts against the current rank, not the rank before the change. A rank of 5
                // with a value of 2 becomes 3.
                uint skillRank = (uint) m_Entity.GetSkillRank(m_SkillType);
                uint newSkillRank;
                if (m_Value < 0)
                // use the max here too, because we want to revert how the smart buffer handled our input
                // assuming 2 empowers that bring the skill rank to 5, the next one would only put us to 5 as well, but the third empower
                // would bump us to 6+. In the end we would only lose 1 turn of that skill even though we would have gotten 2
                {
                    // uint minus int is computed as long, so a negative value adds. A rank of 3
                    // with a value of -2 becomes 5.
                    newSkillRank = (uint) System.Math.Max(skillRank - m_Value, 0);
                }
                else
                {
                    newSkillRank = skillRank - (uint) m_Value;
                }

                m_Entity.SetSkillRank(m_SkillType, newSkillRank);
            }
        }

        /// <summary>
        /// Changes the target's rank of the skill by the value for the turn duration.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Falls back to the rule carrier when the target is not found.
            ISkillsCarrier target = EffectTargetHelper.GetTargetEntity<ISkillsCarrier>(_entity, TargetEntityId) ?? _entity;
            int skillRank = target.GetSkillRank(m_SkillType);
            // Clamped at zero before the uint cast. A rank of 1 with a value of -3 becomes 0.
            target.SetSkillRank(m_SkillType, (uint) System.Math.Max(skillRank + m_Value, 0));
            // The end turn is the current turn plus the duration: turn 100 plus 30 ends at 130.
            return new EffectInstance(this, target, m_SkillType, m_Value, LogicMain.CurrentTurn + m_TurnDuration);
        }
    }
}
