using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// Loads the assets of the user interface's bundles (packed under Resources, a folder a bundle).
    /// </summary>
    public static class ResourceLoader
    {
        /// <summary>The asset of this path in the bundle, null when there is none.</summary>
        public static T LoadBundleAsset<T>(string _bundle, string _asset) where T : Object
        {
            return Resources.Load<T>(_bundle + "/" + _asset);
        }
    }
}
