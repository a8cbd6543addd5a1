/*
 * Gives crowd characters one condition state machine. Attach lets the base class attach first,
 * then adds the machine and keeps Add's result in CharacterCondition.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class CrowdCharacterStateMachines : CharacterStateMachines, ICharacterConditionCarrier
{
  /// <summary>
  /// Makes the crowd character's condition state machine.
  /// </summary>
  public override void Attach(EntityWrapperComponent _wrapperComponent)
  {
    base.Attach(_wrapperComponent);
    CharacterCondition = Add(new CharacterCondition());
  }

  public CharacterCondition CharacterCondition
  {
    private set;
    get;
  }
}
}
