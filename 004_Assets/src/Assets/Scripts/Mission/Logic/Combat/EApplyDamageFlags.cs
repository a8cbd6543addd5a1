/*
 * Bit flags that choose which damage steps apply. The presets at the end OR the single bits
 * together.
 */
using System;

namespace Assets.Scripts.Mission.Logic.Combat
{
    [Flags]
    public enum EApplyDamageFlags
    {
        None                        = 0,
        ApplyStrengthDmg            = 1 << 0,
        ApplyDeflect                = 1 << 1,
        ApplyCriticalDmg            = 1 << 2,
        ApplyArmour                 = 1 << 3,
        ApplyNotExposed             = 1 << 4,
        ApplyPiercingStrike         = 1 << 5,
        ApplyHirelingLevelScaling1  = 1 << 6,
        ApplyHirelingLevelScaling2  = 1 << 7,
        ApplyHirelingLevelScaling3  = 1 << 8,
        ApplyHirelingLevelScaling4  = 1 << 9,
        IsSkillOrigin               = 1 << 10,
        // Add more flags if needed, always take the next power of two

        StandardAttack              = ApplyStrengthDmg | ApplyCriticalDmg | ApplyArmour | ApplyPiercingStrike,
        /// <summary>
        /// StandardDeflect is StandardAttack plus ApplyDeflect: 1 + 4 + 8 + 32 = 45, then + 2 = 47.
        /// </summary>
        StandardDeflect             = ApplyStrengthDmg | ApplyCriticalDmg | ApplyArmour | ApplyPiercingStrike | ApplyDeflect,
        SkillNormal                 = IsSkillOrigin    | ApplyArmour,
        /// <summary>
        /// SkillBomb equals SkillNormal (1024 | 8 = 1032), so the two cannot be told apart by
        /// value.
        /// </summary>
        SkillBomb                   = SkillNormal,
        RangedAttack                = ApplyCriticalDmg | ApplyArmour,
        /// <summary>
        /// Only IsSkillOrigin (1024) is set, so armour, strength and critical steps are all off.
        /// </summary>
        SkillDamageOverTime         = IsSkillOrigin
    }
}
