/*
 * Gives interactable objects one state machine. Attach runs the base attach, then adds the object
 * interaction machine and keeps Add's result in ObjectInteraction.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class InteractableObjectStateMachines : StateMachines, IObjectInteractionCarrier
{
  /// <summary>
  /// Makes the object's interaction state machine.
  /// </summary>
  public override void Attach(EntityWrapperComponent _wrapperComponent)
  {
    base.Attach(_wrapperComponent);
    ObjectInteraction = Add(new ObjectInteraction());
  }

  public ObjectInteraction ObjectInteraction
  {
    private set;
    get;
  }
}
}
