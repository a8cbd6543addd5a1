namespace Assets.Scripts.UI.Types
{
    public class UIMissionId : UIStringType
    {
        public UIMissionId(string _id)
            : base(_id)
        {
        }
    }
}
