/*
 * Declares a category skill trigger configured with one skill type, held as a readonly
 * Enum<SkillTypes> fixed at construction.
 */
using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
	public class HasSkillSkillTrigger<TEntity, TPayload> : CategorySkillTriggerBase<TEntity, TPayload> where TEntity : ISkillsCarrier where TPayload : ISkillPayload
	{
		/// <summary>
		/// Set once at construction; the trigger cannot be pointed at another skill afterwards.
		/// </summary>
		private readonly Enum<SkillTypes> m_skill;
	}
}
