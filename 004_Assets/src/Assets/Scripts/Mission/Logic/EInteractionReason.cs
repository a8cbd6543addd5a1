/*
 * Holds two value ranges in one enum. Player interaction reasons run from -1 up to Count.
 * Witnessed-interaction values sit above Count, so the two ranges never share a number.
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum EInteractionReason
    {
        Invalid = -1,
        AssassinationLeap,
        AssassinationStealth,
        AssassinationStealthFallback,
        AssassinationAir,
        ThrowSmokeBomb,
        ThrowSplinterBomb,
        ThrowStickyBomb,
        Combat,
        InteractWithNpc,
        InteractWithObject,
        HidingInPatrol,
        TriggerSelectedSkill,
        OffMeshLink,
        LetCourtesansSeduce,
        FreeCapturedNpcs,
        Count,

        // the interactions of the player that the NPCs may witness (the player's alert level)
        none = Invalid,
        /// <summary>
        /// Count is 15, so these run from 16 (air_execution) to 22 (interaction_witnessed). none
        /// shares -1 with Invalid.
        /// </summary>
        air_execution = Count + 1,
        ground_execution,
        detected_with_intimidation,
        detected_without_intimidation,
        mellee_combat,
        throw_combat,
        interaction_witnessed
    }
}
