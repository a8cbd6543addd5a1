/*
 * Buff kinds with explicit values, so entries keep their numbers if reordered; Invalid is -1 and
 * the real buffs run from 0 to 23.
 */
namespace Assets.Scripts.Mission.UI.LogicInterface
{
    public enum EBuffType
    {
        Invalid = -1,
        Stunned = 0,
        Knockdowned = 1,
        Shredded = 2,
        SweetMusic = 3,
        Silenced = 4,
        Disguised = 5,
        EagleEye = 6,
        Bleeding = 7,
        Armored = 8,
        Dazed = 9,
        Frightened = 10,
        SmokeBombed = 11,
        PiercingStrike = 12,
        Seduced = 13,
        Greedy = 14,
        JackInTheBox = 15,
        ThreatEscortee = 16,
        StickyBomb = 17,
        StickyBombPanic = 18,
        Blinded = 19,
        CriticalEye = 20,
        Incognito = 21,
        Confused = 22,
        Fleeing = 23,
        /// <summary>
        /// Equals the number of real buffs, 24, so it can size an array indexed by buff value.
        /// </summary>
        Count = 24
    }
}
