/*
 * Skill effect that runs for a duration read, in seconds, from a configurable stat and converted
 * to turns. Its instance stays running until the current turn reaches the end turn, then releases
 * each combat annotation it holds.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.UI.Combat;
using SharedBaseLib.Core;
using System;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    // E.g. use for Skul59_RopeDart
    public class CountdownTimerSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        readonly EStatType m_durationStat;

        /// <summary>
        /// Starts the countdown of the duration stat on the skill's target.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            // Seconds times LogicMain.TurnsPerSecond, truncated toward zero. At 10 turns per
            // second, 1.25 s gives 12 turns, and any duration under 0.1 s gives 0, so the instance
            // ends on its first Update.
            int durationTurns = (int)(_stats.Get_float(m_durationStat) * LogicMain.TurnsPerSecond);
            return new EffectInstance(this, TargetEntityId, LogicMain.CurrentTurn + durationTurns);
        }

        protected class EffectInstance : EffectInstanceBase
        {
            const int TurnsPerSecond = 10;
            int m_lastTurnUpdate;
            readonly int m_endTurn;
            EntityId m_targetId;
            readonly BBList<ICombatAnnotation> m_activeAnnotations = new BBList<ICombatAnnotation>();

            public EffectInstance(IEffect _effect, EntityId _targetId, int _endTurn)
                : base(_effect)
            {
                m_targetId = _targetId;
                m_lastTurnUpdate = LogicMain.CurrentTurn;
                m_endTurn = _endTurn;
            }

            /// <summary>
            /// Counts down to the end turn, then releases the annotations.
            /// </summary>
            public override bool Update()
            {
                m_lastTurnUpdate = LogicMain.CurrentTurn;
                // Uses >=, so an end turn already in the past ends the instance too; Abort runs
                // before false is returned.
                if (m_lastTurnUpdate >= m_endTurn)
                {
                    Abort();
                    return false;
                }
                return true;
            }

            public override void Abort()
            {
                // Releases each annotation currently in the instance's list.
                foreach (var annotation in m_activeAnnotations)
                    annotation.Release();
            }

            void AddAnnotation(ICombatAnnotation _annotation)
            {
                m_activeAnnotations.Add(_annotation);
            }

            void OnAnnotationRelease(ICombatAnnotation _o)
            {
                // An annotation the instance does not hold is ignored.
                if(m_activeAnnotations.Contains(_o))
                    m_activeAnnotations.Remove(_o);
            }
        }

    }
}
