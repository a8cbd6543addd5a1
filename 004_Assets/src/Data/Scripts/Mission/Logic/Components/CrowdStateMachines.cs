using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class CrowdCharacterStateMachines : CharacterStateMachines, ICharacterConditionCarrier
{
  public CharacterCondition CharacterCondition
  {
    private set;
    get;
  }
}
}
