/*
 * Plain data for one stat entry: texture identifier, name and description ids, and a primary flag.
 */
namespace Assets.Scripts.UI.Utils {
    public struct genericStatStruct {
        public string statTextureIdentifier;
        public int nameId;
        public int descriptionId;
        public bool primary;
    }
}
