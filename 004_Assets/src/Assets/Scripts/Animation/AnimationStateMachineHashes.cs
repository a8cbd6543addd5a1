/*
 * Static catalogue of named hash values for animator sub-state machines, one public static
 * readonly field per machine. Being static readonly, each field can be given a value only by its
 * initializer or by a static constructor of this class. StateMachine_AssassinationLeap is the one
 * field with an initializer, and it sets null, the same default the other fields hold. Callers can
 * read the fields but not reassign them.
 */
namespace Assets.Scripts.Animation
{
  public static class AnimationStateMachineHashes
  {
    /// <summary>
    /// The assassination group comes in stealth and air variants here and a leap variant further
    /// down; the GetAssassinated fields come in matching leap, stealth and air variants.
    /// </summary>
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_AssassinationStealth;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_AssassinationAir;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Base;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_UpperBodyLayer;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Die;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_ClimbingSystem;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_GetAssassinatedLeap;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_GetAssassinatedStealth;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_GetAssassinatedAir;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_HayStack;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_HighLowProfileWait;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_JumpDown;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_JumpHorizontal;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_NonCombatStrafe;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Turning;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_WalkRun;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_DoctorIdle;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_HealAtDoctor;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_AttackMelee;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_CombatAbilities;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_NpcIdleTypes;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_CombatWait;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_GetHit;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_PushBack;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Dodge;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_LootChest;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_GetKilledCombo;
    /// <summary>
    /// The explicit null gives this field the same value the fields without an initializer already
    /// have; readonly keeps it from being changed later outside a static constructor.
    /// </summary>
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_AssassinationLeap = null;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_SilentDagger;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_FanOfKnives;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Reaction;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_GetAwareness;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_AwarenessDismiss;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Push;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Stumble;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_ParryDeflect;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_CombatStrafe;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_StunStrikeReaction;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Deliver;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_SearchHaystack;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_SitOnBench;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_GetKilledFromBench;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_WaveOfFury;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_SeduceWalk;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_CourtesanSeduce;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_EnemySeduced;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_CoinThrow;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_CoinThrowReaction;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_CombatRangeBow;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_StickyBombReaction;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_PushedByWalk;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_DeployBomb;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_LandOnGround;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_Threaten;
    public static readonly AnimatorStateMachineStatic.StateMachineHashValue StateMachine_PigeonDelivery;
  }
}
