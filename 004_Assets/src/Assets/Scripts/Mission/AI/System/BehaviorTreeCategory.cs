/*
 * Kinds of behavior tree. Npc is 0, the default value.
 */
namespace Assets.Scripts.Mission.AI.System
{
    public enum BehaviorTreeCategory
    {
        Npc,
        CombatParticipant,
        Crowd
    }
}
