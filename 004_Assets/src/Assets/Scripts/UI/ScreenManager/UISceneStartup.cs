using Assets.Scripts.UI.EnvironmentBridge;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UISceneStartup : MonoBehaviour
    {
        [SerializeField]
        private UISceneData m_sceneData;

        void Awake()
        {
            // A reference assigned in the inspector wins. Otherwise a UISceneData on this
            // GameObject is used.
            if (m_sceneData == null)
            {
                m_sceneData = GetComponent<UISceneData>();
            }
            // The data is handed over in Awake, so the manager has it before any Start of objects
            // loaded with this scene.
            UIScreenManager.Instance.SceneData = m_sceneData;
        }

        void Start()
        {
            // note: the hub's environment (its camera) first, then the screens, in the same frame as the startup screen
            EnvironmentBridgeMain.Instance.Initialize();
            UIScreenManager.Instance.Initialize();
            OnScreenManagerInitialized();
        }

        void OnScreenManagerInitialized()
        {
            UIScreenManager.Instance.ActivateStartupScreen();
        }

        void OnDestroy()
        {
            // Destroying the startup object, for example when the scene unloads, purges the
            // manager.
            UIScreenManager.Instance.PurgeManager();
        }
    }
}
