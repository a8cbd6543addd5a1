/*
 * Adds an awareness state machine to the interaction character's machines. Attach lets the base
 * create its machines first, then adds the awareness machine and keeps Add's result in
 * CharacterAwareness.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class AwareInteractionCharacterStateMachines : InteractionCharacterStateMachines, ICharacterAwarenessCarrier
{
  /// <summary>
  /// Makes the awareness state machine besides the interaction character's.
  /// </summary>
  public override void Attach(EntityWrapperComponent _wrapperComponent)
  {
    base.Attach(_wrapperComponent);
    CharacterAwareness = Add(new CharacterAwareness());
  }

  public CharacterAwareness CharacterAwareness
  {
    private set;
    get;
  }
}
}
