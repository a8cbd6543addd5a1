using Assets.Scripts.Mission.Logic.StateMachines;
using System.Text;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Combat
{
    internal static class CombatHelper
    {
        private static readonly AttackMeleeType[] DirectionMapMatrix;

        private static readonly UnityEngine.NavMeshPath m_dummyPath;

        private static readonly StringBuilder Builder = new StringBuilder();

        public static void ApplyWeaponDamage(CombatParticipant _source, CombatParticipant _target,
            EApplyDamageFlags _flags)
        {
        }

        public static void ApplyWeaponDamage(Character _source, Character _target, EApplyDamageFlags _flags)
        {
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
        }

        private static void ApplyInternalDamage(Character _source, Character _target, EApplyDamageFlags _flags,
            float _inflictedDmg, float _parryDmgRed = 0.0f)
        {
        }

        public static void ApplyKillTokenKill(CombatParticipant _source, CombatParticipant _target)
        {
        }

        public static void ApplyKillTokenKill(Character _source, Character _target)
        {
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
