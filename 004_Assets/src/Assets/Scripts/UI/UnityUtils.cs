using UnityEngine;

namespace Assets.Scripts.UI
{
    public static class UnityUtils
    {
        /// <summary>Frees the assets nothing uses any more (a screen that shows new models calls it first).</summary>
        public static void HandleMemoryUsage()
        {
            Resources.UnloadUnusedAssets();
        }
    }
}
