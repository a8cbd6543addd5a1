/*
 * Declares a category skill trigger with the generic ISkillPayload, configured with one readonly
 * skill type.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
	/// <summary>
	/// T must carry both rules and skills, so a type implementing only one of them is rejected at
	/// compile time.
	/// </summary>
	public class SkillFiredTrigger<T> : CategorySkillTriggerBase<T, ISkillPayload> where T : IRulesCarrier, ISkillsCarrier
	{
		private readonly Enum<SkillTypes> m_SkillType;
	}
}
