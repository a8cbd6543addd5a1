/*
 * String id of an assassin; it equals only other UIAssasinId values.
 */
namespace Assets.Scripts.UI.Types
{
    public class UIAssasinId : UIStringType
    {
        public UIAssasinId(string _id)
            : base(_id)
        {
        }
    }
}
