/*
 * Melee attack kinds: four directional swings 1 to 4, assassination strikes 10 to 14, and
 * ComboKillBase at 1100; Invalid is 0.
 */
namespace Assets.Scripts.Animation
{
    public enum AttackMeleeType
    {
        Invalid = 0,
        UpLeft = 1,
        UpRight = 2,
        DownLeft = 3,
        DownRight = 4,

        #region Assassinations
        StunningStrike = 10,
        SilentDagger = 11,
        WaveOfFury = 12,
        FanOfKnives = 13,
        ShreddingArmor = 14,
        #endregion

        ComboKillBase = 1100
    }
}
