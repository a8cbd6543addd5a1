/*
 * Reactions a character plays, keyed by explicit integers: Invalid is -1, values run 0 to 23, then
 * 26 and 32, and ComboKillBase is 1100.
 */
namespace Assets.Scripts.Animation
{
    public enum ReactionType
    {
        Invalid = -1,

        GetHit = 0,
        DodgeJump = 1,
        Stunned = 2,
        ParryDeflect = 3,
        StunningStrike = 4,
        GetSeduced = 5,
        PushBack = 6,
        GetAssassinatedStealth = 7,
        GetAssassinatedLeap = 8,
        Die = 9,
        GetKilledFromHaystack = 10,
        GetKilledFromBench = 11,
        DoctorThankBuy = 12,
        DoctorNoBuy = 13,
        SmokeBombReaction = 14,
        AwarenessDismiss = 15,
        GetAwarenessReaction = 16,
        StumbleBackwardLight = 17,
        StumbleBackwardHeavy = 18,
        CloseRangePush = 19,
        GetPushedByWalk = 20,
        CoinThrowReaction = 21,
        GetAssassinatedAirSingle = 22,
        GetAssassinatedAirDouble = 23,
        StickyBombReaction = 26,
        GetHurtOnGround = 32,
        
        /// <summary>
        /// ComboKillBase has the same value, 1100, as AttackMeleeType.ComboKillBase.
        /// </summary>
        ComboKillBase = 1100
    };
}
