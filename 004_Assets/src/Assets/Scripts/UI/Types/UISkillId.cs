namespace Assets.Scripts.UI.Types
{
    public class UISkillId : UIStringType
    {
        public UISkillId()
        {
        }

        public UISkillId(string _id)
            : base(_id)
        {
        }
    }
}
