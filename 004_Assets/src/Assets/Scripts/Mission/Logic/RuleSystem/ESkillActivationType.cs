/*
 * Bit flags for how a skill is activated, plus combined masks. A value may hold several bits, so
 * test it with bitwise AND.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    using System;

    [Flags]
    public enum ESkillActivationType
    {
        None = 0,
        Trigger = 1 << 0,
        TriggerSlot = 1 << 1,
        SelectSlot = 1 << 2,
        Passive = 1 << 3,
        TriggerHireling = 1 << 4,
        PassiveHireling = 1 << 5,

        Slots = TriggerSlot | SelectSlot,
        /// <summary>
        /// Actives is 1|2|4 = 7 and Passives is 8|32 = 40, so All is 47. TriggerHireling (16)
        /// belongs to none of these masks.
        /// </summary>
        Actives = Trigger | Slots,
        Passives = Passive | PassiveHireling,
        All = Actives | Passives
    }
}
