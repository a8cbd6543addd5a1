/*
 * A string token kind, compared and hashed through UIStringType.
 */
namespace Assets.Scripts.UI.Types
{
    public class UIMissionToken : UIStringType
    {
        public UIMissionToken(string _token)
            : base(_token)
        {
        }
    }
}
