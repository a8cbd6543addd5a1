/*
 * Creates an interaction character's state machines. After the base attach, it adds the
 * interaction, main and vitality machines in that order and keeps each Add result. Vitality is
 * exposed only through the IStateMachine<ICharacterVitalityCarrierEntity> interface and stored in
 * an explicit field, while the other two keep their concrete types.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class InteractionCharacterStateMachines : CharacterStateMachines, ICharacterInteractionCarrier, ICharacterVitalityCarrier, IInteractionCharacterMainCarrier
{
  /// <summary>
  /// Makes the interaction character's state machines and attaches them to it.
  /// </summary>
  public override void Attach(EntityWrapperComponent _wrapperComponent)
  {
    base.Attach(_wrapperComponent);
    CharacterInteraction = Add(new CharacterInteraction());
    InteractionCharacterMain = Add(new InteractionCharacterMain());
    CharacterVitality = Add(new CharacterVitality());
  }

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
