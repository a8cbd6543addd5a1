using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "HeightCameraDistanceCurveDefinition" database </summary>
    [Database("HeightCameraDistanceCurveDefinition")]
    public class HeightCameraDistanceCurveDef : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public HeightCameraDistanceCurveDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
