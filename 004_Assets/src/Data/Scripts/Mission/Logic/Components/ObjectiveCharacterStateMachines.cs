using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class InteractableObjectStateMachines : StateMachines, IObjectInteractionCarrier
{
  public ObjectInteraction ObjectInteraction
  {
    private set;
    get;
  }
}
}
