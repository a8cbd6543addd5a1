/*
 * Declares a category skill trigger specialised to AssassinCharacter with the generic
 * ISkillPayload, configured by one movement-speed value.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
	public class AssassinSpeedSkillTrigger : CategorySkillTriggerBase<AssassinCharacter, ISkillPayload>
	{
		/// <summary>
		/// Readonly, so it is set once at construction and stays fixed for the trigger's lifetime.
		/// </summary>
		private readonly AcierProtocol.EMovementSpeed m_speed;
	}
}
