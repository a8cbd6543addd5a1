using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "ButtonDefinition" database </summary>
    [Database("ButtonDefinition")]
    public class ButtonDef : DBEntry
    {
        public ButtonDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
