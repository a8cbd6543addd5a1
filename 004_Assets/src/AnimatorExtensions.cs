/*
 * Extension methods that let callers write animator.SetCurrentX(value) for a long list of
 * animation inputs: floats for angles, distances, speeds and directions, ints for ids and
 * positions, bools for flags, and enum-typed states from the animation and combat code. Every body
 * is empty, so a call returns at once and leaves the Animator and its parameters as they were. The
 * class holds no state, so the calls can be made in any order and from any caller.
 */
using SolraDor.Utils.Extensions;
using UnityEngine;
using AnimationController = Assets.Scripts.Animation.AnimationController;

/// <summary>
/// Declared outside any namespace, so these extension methods are visible wherever Animator is
/// used, without an extra using directive.
/// </summary>
public static class AnimatorExtensions
{
    public static void SetCurrentBenchApproachAngle(this Animator _animator, float _angle)
    {
    }

    public static void SetCurrentActionTypeUpperBody(this Animator _animator, Assets.Scripts.Animation.ActionTypeUpperBody _actionType)
    {
    }

    public static void SetCurrentNoConditionActive(this Animator _animator, bool _noConditionActive)
    {
    }

    public static void SetCurrentReactionDirectionX(this Animator _animator, float _dir)
    {
    }

    public static void SetCurrentReactionDirectionZ(this Animator _animator, float _dir)
    {
    }

    public static void SetCurrentJumpDistanceY(this Animator _animator, float _distance)
    {
    }

    public static void SetCurrentJumpDistanceZ(this Animator _animator, float _distance)
    {
    }

    /// <summary>
    /// Takes the Direction type nested inside AnimationController, reached through the alias,
    /// rather than the TurnDirection or eDirection used by the turn and climb setters below.
    /// </summary>
    public static void SetTargetDirection(this Animator _animator, AnimationController.Direction _targetDirection)
    {
    }

    public static void SetClimbRightHand(this Animator _animator, bool _climbRightHand)
    {
    }

    public static void SetClimbHandPosition(this Animator _animator, int _climbHandPosition)
    {
    }

    public static void SetCurrentAttackMeleeType(this Animator _animator, Assets.Scripts.Animation.AttackMeleeType _type)
    {
    }

    /// <summary>
    /// Its argument is the Flag type from Assets.Scripts.Mission.Logic.Combat, not an enum from
    /// Assets.Scripts.Animation like the neighbouring attack setters.
    /// </summary>
    public static void SetCurrentComboAttack(this Animator _animator, Assets.Scripts.Mission.Logic.Combat.Flag _flag)
    {
    }

    public static void SetCurrentCombatStance(this Animator _animator, float _value)
    {
    }

    public static void SetCurrentAttackRangeType(this Animator _animator, Assets.Scripts.Animation.AttackRangeType _type)
    {
    }

    public static void SetCurrentMovementState(this Animator _animator, Assets.Scripts.Animation.MovementState _state)
    {
    }

    public static void SetCurrentStrafeDirectionX(this Animator _animator, float _value)
    {
    }

    public static void SetCurrentStrafeDirectionZ(this Animator _animator, float _value)
    {
    }

    public static void SetCurrentIdleType(this Animator _animator, Assets.Scripts.Animation.IdleType _type)
    {
    }

    /// <summary>
    /// eLinkType, like eDirection and TurnDirection below, is written unqualified, so it must
    /// resolve through the global namespace or one of the using directives at the top of the file.
    /// </summary>
    public static void SetCurrentLinkType(this Animator _animator, eLinkType _type)
    {
    }

    public static void SetCurrentGeneralState(this Animator _animator, Assets.Scripts.Animation.GeneralState _state)
    {
    }

    public static void SetCurrentReactionType(this Animator _animator, Assets.Scripts.Animation.ReactionType _reactionType)
    {
    }

    public static void SetCurrentActionType(this Animator _animator, Assets.Scripts.Animation.ActionType _actionType)
    {
    }

    public static void SetCurrentClimbingStance(this Animator _animator, int _value)
    {
    }

    public static void SetCurrentNormalizedOverhang(this Animator _animator, float _value)
    {
    }

    public static void SetCurrentClimbDirection(this Animator _animator, eDirection _direction)
    {
    }

    /// <summary>
    /// TurnDirection and NpcTurnDirection are distinct parameter types, so a player turn value
    /// can't be passed to the NPC setter or the other way round without a conversion.
    /// </summary>
    public static void SetCurrentTurnDirection(this Animator _animator, TurnDirection _direction)
    {
    }

    public static void SetCurrentNpcTurnDirection(
      this Animator _animator,
      Assets.Scripts.Animation.NpcTurnDirection _direction)
    {
    }

    /// <summary>
    /// Edge distance comes as three separate setters, one plain and one each for Z and X, each
    /// taking a single float.
    /// </summary>
    public static void SetCurrentEdgeDistance(this Animator _animator, float _distance)
    {
    }

    public static void SetCurrentEdgeDistanceZ(this Animator _animator, float _distance)
    {
    }

    public static void SetCurrentEdgeDistanceX(this Animator _animator, float _distance)
    {
    }

    public static void SetCurrentRoofEdge(this Animator _animator, bool _edge)
    {
    }

    public static void SetCurrentSpeed(this Animator _animator, float _speed)
    {
    }

    public static void SetCurrentStopAction(this Animator _animator, bool _stopped)
    {
    }

    public static void SetCurrentBankLeftRight(this Animator _animator, float _bank)
    {
    }

    public static void SetCurrentLinkLength(this Animator _animator, float _length)
    {
    }

    public static void SetDistanceToTarget(this Animator _animator, float _distance)
    {
    }

    public static void SetCurrentBalanceWalk(this Animator _animator, float _balance)
    {
    }

    public static void SetCurrentNpcId(this Animator _animator, int _npcId)
    {
    }

    public static void SetCurrentCrouchWalk(this Animator _animator, float _crouch)
    {
    }

    /// <summary>
    /// This method and the three after it take no value besides the animator, unlike every setter
    /// above them.
    /// </summary>
    public static void SetRooftopGardenClothJumpIn(this Animator _animator)
    {
    }

    public static void SetRooftopGardenClothJumpOut(this Animator _animator)
    {
    }

    public static void SetRooftopGardenClothAssassinate(this Animator _animator)
    {
    }

    public static void SetHaystackJumpIn(this Animator _animator)
    {
    }
}
