/*
 * A string id kind, unequal to other kinds with the same text.
 */
namespace Assets.Scripts.UI.Types
{
    public class UIGUID : UIStringType
    {
        private const int GUID_LENGTH = 36;

        public UIGUID(string _id)
            : base(_id)
        {
        }
    }
}
