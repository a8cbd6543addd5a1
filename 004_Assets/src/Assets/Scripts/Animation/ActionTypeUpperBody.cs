/*
 * Upper-body actions with explicit values 1 to 8; Invalid is -1 and 0 is unassigned.
 */
namespace Assets.Scripts.Animation
{
    public enum ActionTypeUpperBody
    {
        Invalid = -1,

        UnsheathWeapon = 1,
        SheathWeapon = 2,
        Pickpocket = 3,
        ThrowSmokeBomb = 4,
        SeduceWalk = 5,
        ReceiveItem = 6,
        SplinterBomb = 7,
        CoinThrow = 8
    }
}
