using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class HirelingCharacterStateMachines : AssassinCharacterStateMachines, IHirelingMainCarrier
{
	IStateMachine<ICharacterVitalityCarrierEntity> m_CharacterVitality;
	public override AssassinApproachingTarget AssassinApproachingTarget
	{
		protected set;
		get;
	}
	public override IStateMachine<ICharacterVitalityCarrierEntity> CharacterVitality
	{
	  protected set
	  {
	    m_CharacterVitality = value;
	  }
	  get
	  {
	    return m_CharacterVitality;
	  }
	}
	public HirelingMain HirelingMain
	{
		private set;
		get;
	}
}
}
