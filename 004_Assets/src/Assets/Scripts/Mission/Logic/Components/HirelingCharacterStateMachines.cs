/*
 * Attach builds all the assassin machines through the base class, then adds the hireling main
 * machine. The two abstract properties are backed here by an auto-property and by
 * m_CharacterVitality, which receive the base class's assignments.
 */
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class HirelingCharacterStateMachines : AssassinCharacterStateMachines, IHirelingMainCarrier
{
	/// <summary>
	/// Makes the hireling's main state machine besides the assassin's.
	/// </summary>
	public override void Attach(EntityWrapperComponent _wrapperComponent)
	{
		base.Attach(_wrapperComponent);
		HirelingMain = Add(new HirelingMain());
	}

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
