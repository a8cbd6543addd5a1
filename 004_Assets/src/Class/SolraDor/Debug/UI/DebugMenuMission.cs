using System;

using SharedBaseLib.Core;
using Assets.Scripts.Mission;


using UnityEngine;
using UnityEngine.SceneManagement;

namespace SolraDor.Debug.UI {
    public class DebugMenuMission : DebugMenuItem {

        static DebugMenuMission() {
        }

        public override void OnMenu() { }

        void OnMenuPlayerStatus() { }

        public override void OnOpen() { }

        public override void OnApply() { }

        void OnMenuMission() { }

        void MakeMissionNameSane() { }

        /// <summary>
        /// Loads the mission whose XML is _requestMissionText: the mission manager gets ready, the scene loader
        /// reads the mission and loads its scene.
        /// </summary>
        public void SwitchScene(string _requestMissionText, bool _isQuickRestart) {
            MissionManager.Instance.PrepareMissionLoad(_isQuickRestart);
            SceneLoader.Instance.PrepareScene(_requestMissionText, _isQuickRestart);
        }

        /// <summary>
        /// The mission XML has been read (its text is the result's state): load it.
        /// </summary>
        void LoadMissionFromXml(IAsyncResult _result) {
            string missionXml = _result.AsyncState as string;
            if (!string.IsNullOrEmpty(missionXml)) {
                SwitchScene(missionXml, false);
            }
        }

        void OnMenuToggleMissionInfoGUI() { }

        void OnMenuToggleShowPoolingStats() { }

        public void OnGUI() { }
    }
}
