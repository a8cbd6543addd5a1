using System;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Types;
using Mission;
using UnityEngine;

namespace Assets.Scripts.UI.LoadoutScreen
{
    public class LoadoutScreenDataToServer : MonoBehaviour
    {
        [SerializeField]
        private UIButton m_button;

        private UIScreen m_screen;

        private IAsyncDataResult<OpenMissionResponse> missionData;

        private void Start()
        {
        }

        private void OnEnable()
        {
        }

        private void OnDestroy()
        {
        }

        private void OnDisable()
        {
        }

        private void OnScreenActivated()
        {
        }

        private void OnButtonClick()
        {
        }

        private void SendMissionDataAsync()
        {
        }

        private void OpenMissionFinished(IAsyncResult _asyncResult)
        {
        }

        /// <summary>
        /// Loads the opened mission from its XML: the mission manager gets ready, the scene loader reads the mission
        /// and loads its scene.
        /// </summary>
        private void LoadMission(String missionXml)
        {
            if (String.IsNullOrEmpty(missionXml))
            {
                return;
            }
            Assets.Scripts.Mission.MissionManager.Instance.PrepareMissionLoad(false);
            Assets.Scripts.Mission.SceneLoader.Instance.PrepareScene(missionXml, false);
        }
    }
}
