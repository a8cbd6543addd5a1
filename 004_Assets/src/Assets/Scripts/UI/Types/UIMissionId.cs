/*
 * String mission id; EmptyUIMission holds an empty string, so it is not Valid.
 */
namespace Assets.Scripts.UI.Types
{
    public class UIMissionId : UIStringType
    {
        public static readonly UIMissionId EmptyUIMission = new UIMissionId(string.Empty);

        public UIMissionId(string _id)
            : base(_id)
        {
        }
    }
}
