using SolraDor.Utils;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// Releases the resources the mission's UI loads (its shared root, the download screen).
    /// </summary>
    public class ResourceManager : Singleton<ResourceManager>
    {
        /// <summary>
        /// Releases the load of the named resource: a load not yet done does not activate its scene, and the
        /// assets nothing uses any more are unloaded.
        /// </summary>
        public void Unload(AsyncOperation _operation, string _name)
        {
            if (!_operation.isDone)
            {
                _operation.allowSceneActivation = false;
            }
            Resources.UnloadUnusedAssets();
        }
    }
}
