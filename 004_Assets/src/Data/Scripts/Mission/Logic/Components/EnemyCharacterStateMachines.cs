using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class EnemyCharacterStateMachines : CharacterStateMachines, ICharacterAwarenessCarrier, ICharacterConditionCarrier, ICharacterDrawWeaponCarrier, ICharacterDrawMeleeWeaponCarrier, ICharacterDrawRangedWeaponCarrier, ICharacterVitalityCarrier, IEnemyMainCarrier
{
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
