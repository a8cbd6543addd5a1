/*
 * Creates an enemy's state machines. Attach lets the base class attach first, then adds the
 * awareness, condition, main and vitality machines in that order, keeping each result from Add in
 * its property.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class EnemyCharacterStateMachines : CharacterStateMachines, ICharacterAwarenessCarrier, ICharacterConditionCarrier, ICharacterDrawWeaponCarrier, ICharacterDrawMeleeWeaponCarrier, ICharacterDrawRangedWeaponCarrier, ICharacterVitalityCarrier, IEnemyMainCarrier
{
  /// <summary>
  /// Makes the enemy's state machines and attaches them to it.
  /// </summary>
  public override void Attach(EntityWrapperComponent _wrapperComponent)
  {
    base.Attach(_wrapperComponent);
    CharacterAwareness = Add(new CharacterAwareness());
    // The condition slot gets the enemy-specific reaction machine instead of a plain
    // CharacterCondition. Code reading CharacterCondition on an enemy therefore works with that
    // machine through the CharacterCondition type.
    CharacterCondition = Add(new Entities.EnemyCharacter.EnemyReactionStateMachine());
    EnemyMain = Add(new EnemyMain());
    CharacterVitality = Add(new CharacterVitality());
  }

  public CharacterAwareness CharacterAwareness
  {
    private set;
    get;
  }
  public CharacterDrawWeaponBase[] CharacterDrawWeapon
  {
    private set;
    get;
  }
  public EnemyMain EnemyMain
  {
    private set;
    get;
  }
  IStateMachine<ICharacterVitalityCarrierEntity> m_CharacterVitality;
  public IStateMachine<ICharacterVitalityCarrierEntity> CharacterVitality
  {
    private set
    {
      m_CharacterVitality = value;
    }
    get
    {
      return m_CharacterVitality;
    }
  }
  public CharacterCondition CharacterCondition
  {
    private set;
    get;
  }
}
}
