/*
 * Combat actions without parameters, from fleeing and queuing to consuming ally events.
 */
namespace Assets.Scripts.Mission.AI.Combat
{
    public enum EActionType
    {
        Flee = 0,
        QueueAction,
        CancelAction,
        EnableDodge,
        ConsumeAllyWasAttacked,
        ConsumeAllyWasComboKilled,
        ConsumeQueuedAllyDied,
        ConsumeQueuedAllyFled
    }
}
