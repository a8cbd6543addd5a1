using SolraDor.Utils;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The menus' view of the scenes: whether one is loading.
    /// </summary>
    public class MenuManager : Singleton<MenuManager>
    {
        public bool IsSceneLoading
        {
            get { return Application.isLoadingLevel; }
        }
    }
}
