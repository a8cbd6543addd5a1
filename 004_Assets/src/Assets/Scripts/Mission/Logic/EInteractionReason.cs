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
        Count
    }
}
