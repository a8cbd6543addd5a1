/*
 * Numbers the trigger categories and mirrors them as bit flags, where each flag is 1 shifted by
 * its category's index. The two enums must therefore keep the same order.
 */
using System;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public enum ETriggerCategory
    {
        /// <summary>
        /// Invalid is -1, so Roaming starts at 0 and Count comes out at 11, just after NoBirth
        /// (10).
        /// </summary>
        Invalid = -1,
        Roaming,
        InCombat,
        HidingInObject,
        HidingInPatrol,
        HidingInStalkingZone,
        BeingChased,
        Parcour,
        Other,
        NonInteractive,
        NoSkillFired,
        NoBirth,
        Count
    }

    [Flags]
    public enum ETriggerCategoryFlags
    {
        None = 0,

        /// <summary>
        /// Roaming is 1&lt;&lt;0 = 1 and Parcour is 1&lt;&lt;6 = 64. Reordering ETriggerCategory
        /// silently moves these bits.
        /// </summary>
        Roaming = 1 << (int)ETriggerCategory.Roaming,
        InCombat = 1 << (int)ETriggerCategory.InCombat,
        HidingInObject = 1 << (int)ETriggerCategory.HidingInObject,
        HidingInPatrol = 1 << (int)ETriggerCategory.HidingInPatrol,
        HidingInStalkingZone = 1 << (int)ETriggerCategory.HidingInStalkingZone,
        BeingChased = 1 << (int)ETriggerCategory.BeingChased,
        Parcour = 1 << (int)ETriggerCategory.Parcour,

        Other = 1 << (int)ETriggerCategory.Other,
        NonInteractive = 1 << (int)ETriggerCategory.NonInteractive,
        NoSkillFired = 1 << (int)ETriggerCategory.NoSkillFired,
        NoBirth = 1 << (int)ETriggerCategory.NoBirth,

        /// <summary>
        /// Count is 1&lt;&lt;11 = 2048, so Skill = 4096 and Birth = 8192 sit above every category
        /// bit.
        /// </summary>
        Count = 1 << (int)ETriggerCategory.Count,
        Skill = Count << 1,
        Birth = Count << 2,

        PlayerMainStates = Roaming | InCombat | HidingInObject | HidingInPatrol | BeingChased | Parcour | Other,
        /// <summary>
        /// MainStates adds HidingInStalkingZone (16) to PlayerMainStates.
        /// </summary>
        MainStates = PlayerMainStates | HidingInStalkingZone,
        /// <summary>
        /// NonInteractive 256 | NoSkillFired 512 | NoBirth 1024 = 1792.
        /// </summary>
        Exclusions = NoSkillFired | NonInteractive | NoBirth
    }
}
