using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class InteractionCharacterStateMachines : CharacterStateMachines, ICharacterInteractionCarrier, ICharacterVitalityCarrier, IInteractionCharacterMainCarrier
{
  public CharacterInteraction CharacterInteraction
  {
    private set;
    get;
  }
  public InteractionCharacterMain InteractionCharacterMain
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
}
}
