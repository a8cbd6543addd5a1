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
        }

        void Start()
        {
        }

        void OnScreenManagerInitialized()
        {
        }

        void OnDestroy()
        {
        }
    }
}
