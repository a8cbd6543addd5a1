namespace Assets.Scripts.UI.Types
{
    public class UISkillId : UIStringType
    {
        /// <summary>
        /// Leaves Value null, so Valid is false.
        /// </summary>
        public UISkillId()
        {
        }

        public UISkillId(string _id)
            : base(_id)
        {
        }

        /// <summary>
        /// The skill of a numeric id; 0 or less is no skill.
        /// </summary>
        public UISkillId(int _id)
            : base(_id > 0 ? _id.ToString() : null)
        {
        }
    }
}
