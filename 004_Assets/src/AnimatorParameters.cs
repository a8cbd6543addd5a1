/*
 * Holds Animator parameter ids. Each is computed once by Animator.StringToHash from the
 * parameter's name when the class is first used, so callers set and read parameters by int without
 * hashing strings each call. The id depends only on the name, so one id serves every Animator
 * whose controller declares that name; any change to the string, casing included, gives a
 * different id. AnimatorIK reads IKFootL and IKFootR through this table.
 */
using UnityEngine;

/// <summary>
/// @note The order of declaration of the parameters does not matter.
/// Animator parameters should only be set when changed and on this class stored hash ids itself should never be changed.
/// </summary>
public static class AnimatorParameters
{
    public static readonly int ActionTypeUpperBody = Animator.StringToHash("ActionTypeUpperBody");

    /// <summary>
    /// The hashed string keeps its underscore and casing, "Balance_walk", and must match the
    /// controller's parameter exactly.
    /// </summary>
    public static readonly int Balance_walkHash = Animator.StringToHash("Balance_walk");

    public static readonly int BankLeftRightHash = Animator.StringToHash("BankLeftRight");

    public static readonly int BenchApproachAngleHash = Animator.StringToHash("BenchApproachAngle");

    public static readonly int ClimbingStanceHash = Animator.StringToHash("ClimbingStance");

    public static readonly int NormalizedOverhangHash = Animator.StringToHash("NormalizedOverhang");

    public static readonly int ClimbDirectionHash = Animator.StringToHash("ClimbDirection");

    public static readonly int ClimbRightHandHash = Animator.StringToHash("ClimbRightHand");

    public static readonly int CurrentLinkLengthHash = Animator.StringToHash("CurrentLinkLength");

    public static readonly int CurrentLinkTypeHash = Animator.StringToHash("CurrentLinkType");

    public static readonly int DistanceToTarget = Animator.StringToHash("DistanceToTarget");

    /// <summary>
    /// Edge distance has three ids, one plain and one each for Z and X; each names its own
    /// parameter, so setting one leaves the others unchanged.
    /// </summary>
    public static readonly int EdgeDistanceHash = Animator.StringToHash("EdgeDistance");

    public static readonly int EdgeDistanceZHash = Animator.StringToHash("EdgeDistanceZ");

    public static readonly int EdgeDistanceXHash = Animator.StringToHash("EdgeDistanceX");

    public static readonly int GeneralState = Animator.StringToHash("GeneralState");

    public static readonly int MovementState = Animator.StringToHash("MovementState");

    public static readonly int IdleType = Animator.StringToHash("IdleType");

    public static readonly int RandomHash = Animator.StringToHash("Random");

    public static readonly int RoofEdgeHash = Animator.StringToHash("RoofEdge");

    public static readonly int RoofEdgeJumpDownHash = Animator.StringToHash("RoofEdgeJumpDown");

    public static readonly int ClimbHandPositionHash = Animator.StringToHash("ClimbHandPosition");

    public static readonly int CancelClimbHash = Animator.StringToHash("CancelClimb");

    public static readonly int SpeedHash = Animator.StringToHash("Speed");

    public static readonly int TargetDirectionHash = Animator.StringToHash("TargetDirection");

    public static readonly int TurnDirectionHash = Animator.StringToHash("TurnDirection");

    public static readonly int StopAction = Animator.StringToHash("StopAction");

    public static readonly int NoConditionActive = Animator.StringToHash("NoConditionActive");

    /// <summary>
    /// The field name and the hashed name differ: this id belongs to a parameter named "FootFront".
    /// </summary>
    public static readonly int FootRfront = Animator.StringToHash("FootFront");

    /// <summary>
    /// The only entry that is not a name hash; it holds the plain value 0.
    /// </summary>
    public static readonly int ActionType = 0;

    /// <summary>
    /// AnimatorIK reads these two as per-foot IK weights, and PinFoot compares the same value
    /// against pin start and end times.
    /// </summary>
    public static readonly int IKFootL = Animator.StringToHash("IKFootL");

    public static readonly int IKFootR = Animator.StringToHash("IKFootR");

    /// <summary>
    /// Start and end are two separate parameters, each with its own id.
    /// </summary>
    public static readonly int MatchTargetStart = Animator.StringToHash("MatchTargetStart");

    public static readonly int MatchTargetEnd = Animator.StringToHash("MatchTargetEnd");

    public static readonly int JumpDistanceY = Animator.StringToHash("JumpDistanceY");

    public static readonly int JumpDistanceZ = Animator.StringToHash("JumpDistanceZ");

    public static readonly int NpcId = Animator.StringToHash("NpcId");

    public static readonly int RooftopGardenClothJumpIn = Animator.StringToHash("RooftopGardenClothJumpIn");

    public static readonly int RooftopGardenClothJumpOut = Animator.StringToHash("RooftopGardenClothJumpOut");

    public static readonly int RooftopGardenClothAssassinate = Animator.StringToHash("RooftopGardenClothAssassinate");

    public static readonly int CrouchWalk = Animator.StringToHash("CrouchWalk");

    public static readonly int HaystackJumpIn = Animator.StringToHash("HaystackJumpIn");

    public static readonly int CombatTurnDirection = Animator.StringToHash("CombatTurnDirection");

    /// <summary>
    /// X and Z are separate parameters, each with its own id, so a direction needs both set.
    /// </summary>
    public static readonly int StrafeDirectionX = Animator.StringToHash("StrafeDirectionX");

    public static readonly int StrafeDirectionZ = Animator.StringToHash("StrafeDirectionZ");

    public static readonly int ReactionType = Animator.StringToHash("ReactionType");

    /// <summary>
    /// Same X and Z split as the strafe pair, with one id per axis.
    /// </summary>
    public static readonly int ReactionDirectionX = Animator.StringToHash("ReactionDirectionX");

    public static readonly int ReactionDirectionZ = Animator.StringToHash("ReactionDirectionZ");

    public static readonly int AttackMeleeType = Animator.StringToHash("AttackMeleeType");

    public static readonly int ComboAttack = Animator.StringToHash("ComboAttack");

    public static readonly int CombatStance = Animator.StringToHash("CombatStance");

    public static readonly int AttackRangeType = Animator.StringToHash("AttackRangeType");
}
