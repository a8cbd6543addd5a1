/*
 * Attach builds the assassin machines through the base class, then adds the vision and alert-level
 * machines. The abstract approaching-target property is backed by an auto-property, and vitality
 * by m_CharacterVitality, so the base Attach's assignments are stored here.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
public class PlayerCharacterStateMachines : AssassinCharacterStateMachines, IPlayerAlertlevelCarrier, IPlayerVisionCarrier
{
	/// <summary>
	/// Makes the player's own state machines (vision, alert level) besides the assassin's.
	/// </summary>
	public override void Attach(EntityWrapperComponent _wrapperComponent)
	{
		base.Attach(_wrapperComponent);
		PlayerVision = Add(new PlayerVision());
		PlayerAlertLevel = Add(new PlayerAlertLevel());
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
	public PlayerVision PlayerVision
	{
		private set;
		get;
	}
	public PlayerAlertLevel PlayerAlertLevel
	{
		private set;
		get;
	}
}
}
