using System;

using SharedBaseLib.Core;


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

        public void SwitchScene(string _requestMissionText, bool _isQuickRestart) { }

        void LoadMissionFromXml(IAsyncResult _result) { }

        void OnMenuToggleMissionInfoGUI() { }

        void OnMenuToggleShowPoolingStats() { }

        public void OnGUI() { }
    }
}
