/*
 * Parameterized NPC actions. The prefix before the underscore groups them into flee actions and
 * miscellaneous actions.
 */
namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    public enum EActionParameterizedType
    {
        Flee_UpdateFleeSpeed,
        Flee_UpdateFleeTimer,
        Misc_SetCharacterAwareness,
        Misc_IncreaseToNotoriety,
        Misc_SetDisguised,
        Misc_Idle,
        Misc_GetKilled,
        Misc_Turn
    }
}
