/*
 * String modifier id; equality needs both the type and the text to match.
 */
namespace Assets.Scripts.UI.Types
{
    public class UIModifierId : UIStringType
    {
        public UIModifierId(string _id)
            : base(_id)
        {
        }
    }
}
