/*
 * Full-body actions a character can play, keyed by explicit integers: Invalid is -1 and Default is
 * 0, and the rest run from 3 to 27 with 1, 2 and 20 to 24 left unassigned.
 */
namespace Assets.Scripts.Animation
{
    public enum ActionType
    {
        Invalid = -1,

        Default = 0,
        LootChestTable = 3,
        LootChestGround = 4,
        Seduce = 5,
        ToHayStack = 6,
        FromHayStack = 7,
        SitOnBench = 8,
        GetUpBench = 9,
        KillFromHayStack = 10,
        KillFromBench = 11,
        HealAtDoctor = 12,
        DeployBomb = 13,
        AssassinateAir = 14,
        SeduceWalk = 15,
        HireCourtesans = 16,
        AssassinateStealth = 17,
        AssassinateLeap = 18,
        DeliverItem = 19,
        SearchHaystack = 25,
        Threat = 26,
        PigeonDelivery = 27
    };
}
