/*
 * Lists the combat conditionals without parameters. The six attack-outcome checks come in pairs:
 * one for the character's own attack, one for the target's.
 */
namespace Assets.Scripts.Mission.AI.Combat
{
    public enum EConditionalType
    {
        IsIdle,
        IsAttacked,
        AttackedByKillMove,
        AttackedByCombo,
        ActionQueued,
        DodgeRoll,
        IsStartingAttack,
        AttackWasParried,
        AttackWasDodged,
        AttackWasKillMove,
        AttackWasCombo,
        AttackHasHit,
        /// <summary>
        /// From here each member repeats one of the six checks above, applied to the target's
        /// attack.
        /// </summary>
        IsTargetStartingAttack,
        TargetAttackWasParried,
        TargetAttackWasDodged,
        TargetAttackWasKillMove,
        TargetAttackWasCombo,
        TargetAttackHasHit
    }
}
