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
            if (m_sceneData == null)
            {
                m_sceneData = GetComponent<UISceneData>();
            }
            UIScreenManager.Instance.SceneData = m_sceneData;
            EnvironmentBridgeMain.Instance.Initialize();
        }

        void Start()
        {
            UIScreenManager.Instance.Initialize();
            OnScreenManagerInitialized();
        }

        void OnScreenManagerInitialized()
        {
            UIScreenManager.Instance.ActivateStartupScreen();
        }

        void OnDestroy()
        {
            UIScreenManager.Instance.PurgeManager();
        }
    }
}
