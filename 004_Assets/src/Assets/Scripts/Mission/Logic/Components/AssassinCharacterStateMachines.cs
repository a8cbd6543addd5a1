/*
 * Builds the state machines that assassin-type characters share. Attach lets the base class attach
 * first. It then creates the player main, profile, disguise, stalking-zone, condition,
 * approaching-target and vitality machines in that order. Each one goes through Add, and Add's
 * result is kept in a property so callers can reach the machine by name.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public abstract class AssassinCharacterStateMachines : CharacterStateMachines, IPlayerApproachingTargetCarrier, ICharacterConditionCarrier, ICharacterDrawWeaponCarrier, ICharacterDrawMeleeWeaponCarrier, ICharacterVitalityCarrier, IPlayerMainCarrier, IPlayerProfileCarrier
{
  /// <summary>
  /// Makes the assassin's state machines and attaches them to the assassin.
  /// </summary>
  public override void Attach(EntityWrapperComponent _wrapperComponent)
  {
    base.Attach(_wrapperComponent);
    PlayerMain = Add(new PlayerMain());
    PlayerProfile = Add(new PlayerProfile());
    PlayerDisguise = Add(new PlayerDisguise());
    PlayerStalkingZone = Add(new PlayerStalkingZone());
    CharacterCondition = Add(new CharacterCondition());
    AssassinApproachingTarget = Add(new AssassinApproachingTarget());
    CharacterVitality = Add(new CharacterVitality());
  }

  /// <summary>
  /// This property is abstract with a protected setter, and Attach assigns through it. Each
  /// subclass must therefore supply a setter that stores the value, as the hireling and player
  /// classes do with an auto-property.
  /// </summary>
  public abstract AssassinApproachingTarget AssassinApproachingTarget
  {
    protected set;
    get;
  }
  public abstract IStateMachine<ICharacterVitalityCarrierEntity> CharacterVitality
  {
    protected set;
    get;
  }
  public PlayerMain PlayerMain
  {
    private set;
    get;
  }
  public PlayerProfile PlayerProfile
  {
    private set;
    get;
  }

  public CharacterDrawWeaponBase[] CharacterDrawWeapon
  {
    private set;
    get;
  }

  public PlayerDisguise PlayerDisguise
  {
    private set;
    get;
  }
  public PlayerStalkingZone PlayerStalkingZone
  {
    private set;
    get;
  }
  public CharacterCondition CharacterCondition
  {
    private set;
    get;
  }
}
}
