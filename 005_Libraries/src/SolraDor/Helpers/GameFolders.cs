using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

namespace SolraDor.Helpers
{
    public class GameFolders
    {
        enum EAssetbundlePlatform
        {
            iOS = 0,
            Android = 1,
            Windows = 2,
            Unknown = 3
        }
    } // class GameFolders
} // namespace SolraDor.Helpers
