/*
 * A parameter container that carries one skill, wrapped as an Enum of SkillTypes, for
 * parameterized tree actions and conditionals.
 */
using System;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.Actions.Parameters
{
	public class SkillParameters : ParameterContainer
	{
		private Enum<SkillTypes> m_skill;

		public SkillParameters()
		{
		}

		public Enum<SkillTypes> Skill
		{
			set
			{
			}
		}
	}
}
