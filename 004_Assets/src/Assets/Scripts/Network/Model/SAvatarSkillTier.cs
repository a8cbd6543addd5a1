/*
 * Holds one skill tier: its tier number, one active skill definition and two passive ones.
 */
namespace Assets.Scripts.Network.Model
{
	public struct SAvatarSkillTier
	{
		public int m_Tier;

		public SAvatarSkillDefinition m_ActiveSkill;

		public SAvatarSkillDefinition m_PassiveSkillOne;

		public SAvatarSkillDefinition m_PassiveSkillTwo;
	}
}
