/*
 * A plain pair of public string fields, m_Guid and m_Name.
 */
namespace Assets.Scripts.Network.Model
{
    public class SAvatarSkillDefinition
    {
        public string m_Guid;
        public string m_Name;
    }
}
