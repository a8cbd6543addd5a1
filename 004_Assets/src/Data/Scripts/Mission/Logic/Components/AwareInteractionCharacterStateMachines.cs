using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class AwareInteractionCharacterStateMachines : InteractionCharacterStateMachines, ICharacterAwarenessCarrier
{
  public CharacterAwareness CharacterAwareness
  {
    private set;
    get;
  }
}
}
