/*
 * Static combat rules that turn hits into health loss and deaths. The Character overloads for
 * weapon damage, generic damage and kill-token kills all funnel into ApplyInternalDamage. That
 * method holds the health arithmetic, the immortality floor and the switch to the Dead state. The
 * class also declares helpers for ranged and skill damage, dodges, kill-token counting and decay,
 * fleeing, and explicit stat updates.
 */
using Assets.Scripts.Mission.Logic.StateMachines;
using System;
using System.Text;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public static class CombatHelper
    {
        private static readonly AttackMeleeType[] DirectionMapMatrix;

        private static readonly UnityEngine.NavMeshPath m_dummyPath;

        private static readonly StringBuilder Builder = new StringBuilder();

        public static void ApplyWeaponDamage(CombatParticipant _source, CombatParticipant _target,
            EApplyDamageFlags _flags)
        {
        }

        /// <summary>
        /// Deals the source's weapon damage to the target.
        /// </summary>
        public static void ApplyWeaponDamage(Character _source, Character _target, EApplyDamageFlags _flags)
        {
            // The damage amount is the source's own WeaponDamage; no parry reduction is passed, so
            // it defaults to 0.
            ApplyInternalDamage(_source, _target, _flags, _source.WeaponDamage);
        }

        public static void ApplyRangedWeaponDamage(Entities.Character _source, Entities.Character _target)
        {
        }

        public static void ApplySkillDamage(Components.ISkillsCarrier _skillsCarrier, Character _source, Character _target,
            Stats.IBuffedStatsCollectionHandle _skillStatsHandle, EApplyDamageFlags _flags)
        {
        }

        public static void ApplyGenericDamage(Character _source, Character _target, EApplyDamageFlags _flags,
            float _inflictedDmg)
        {
            // The caller picks the amount; as with weapon damage, no parry reduction applies.
            ApplyInternalDamage(_source, _target, _flags, _inflictedDmg);
        }

        /// <summary>
        /// Lowers the health of a living target by the damage, less the share a parry takes off; at 0 health the
        /// target's vitality goes to Dead (an immortal target keeps at least 1 health and does not die).
        /// </summary>
        private static void ApplyInternalDamage(Character _source, Character _target, EApplyDamageFlags _flags,
            float _inflictedDmg, float _parryDmgRed = 0.0f)
        {
            // A dead target is left alone, so its health is not changed again and no second
            // transition to Dead is requested.
            if (_target.IsDead)
            {
                return;
            }
            // Example: health 50, damage 30 and parry reduction 0.5 give 50 - 30 * 0.5 = 35.
            // Damage 200 with no reduction would give -150, which is clamped to 0.
            float health = Math.Max(0f, _target.Health - _inflictedDmg * (1f - _parryDmgRed));
            IStateMachine vitality = _target.StateMachine;
            // The floor is applied before health is stored. For an immortal target with 10 health
            // taking 40 damage, 0 is raised to 1, so the Dead branch below is skipped.
            if (vitality != null && vitality.CurrentStateType == EStateType.Character_Immortal)
            {
                health = Math.Max(1f, health);
            }
            _target.Health = health;
            // A target with no state machine can still reach 0 health but gets no transition to
            // Dead.
            if (health <= 0f && vitality != null)
            {
                vitality.ChangeState(EStateType.Character_Dead);
            }
        }

        public static void ApplyKillTokenKill(CombatParticipant _source, CombatParticipant _target)
        {
        }

        /// <summary>
        /// A kill (an assassination): the target loses all its health and dies.
        /// </summary>
        public static void ApplyKillTokenKill(Character _source, Character _target)
        {
            // Passing the target's whole current health as damage, with no flags and no parry
            // reduction, lands at exactly 0. An immortal target stays at 1.
            ApplyInternalDamage(_source, _target, EApplyDamageFlags.None, _target.Health);
        }

        public static void ApplyDodge(CombatParticipant _source, CombatParticipant _target)
        {
        }

        public static void ApplyDodge(Character _source, Character _target)
        {
        }

        public static void ResetKillTokenCount(Character _character)
        {
        }

        public static void ResetKillTokenDecayClock(Character _character)
        {
        }

        public static void EscapeKillTokenChance(Character _character)
        {
        }

        public static void IncreaseKillTokenCount(Character _character)
        {
        }

        public static void DecayKillTokenCount(Character _character)
        {
        }

        public static void StartFleeing(Character _character, FleeingConditionState.Reason _fleeingReason)
        {
        }

        public static void UpdateExplicitStats(Character _source, Character _target, EApplyDamageFlags _flags)
        {
        }

        public static void UpdateExplicitStatsSource(Character _source, Character _target, EApplyDamageFlags _flags)
        {
        }

        public static void UpdateExplicitStatsTarget(Character _source, Character _target, EApplyDamageFlags _flags)
        {
        }

        private static void DebugCharacterType(Character _character)
        {
        }
    }
}
