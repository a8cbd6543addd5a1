/*
 * Parameterized combat actions: queuing with a warning, parry settings, cooldowns and global
 * multipliers.
 */
namespace Assets.Scripts.Mission.AI.Combat
{
    public enum EActionParameterizedType
    {
        QueueActionWithWarning = 0,
        SetParry,
        SetParryKillMove,
        Cooldown,
        SetGlobalSchedulerCooldownMultiplier,
        SetGlobalFleeChanceMultiplier
    }
}
