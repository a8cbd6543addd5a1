namespace AssetBundleData
{
    /// <summary>
    /// The asset bundle that holds a scene.
    /// </summary>
    public class SceneAssetBundle
    {
    }
}
