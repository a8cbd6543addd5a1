using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "BarberDefinition" database </summary>
    [Database("BarberDefinition")]
    public class BarberDef : DBEntry
    {
        public BarberDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
