/*
 * A path kept as a UIStringType and compared ordinally by its text.
 */
namespace Assets.Scripts.UI.Types
{
    public class UIPath : UIStringType
    {
        public UIPath(string _id)
            : base(_id)
        {
        }
    }
}
