using System;

using SharedBaseLib.Core;
using Assets.Scripts.Mission;


using Assets.Scripts.Network;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace SolraDor.Debug.UI {
    public class DebugMenuMission : DebugMenuItem {

        static DebugMenuMission() {
        }

        /// <summary>
        /// The mission file the page loads (a name of the Resources' Missions folder).
        /// </summary>
        string m_missionName = string.Empty;

        /// <summary>
        /// The name of the mission file to load.
        /// </summary>
        public string MissionName { get { return m_missionName; } set { m_missionName = value; } }

        public override void OnMenu() {
            OnMenuMission();
        }

        void OnMenuPlayerStatus() { }

        public override void OnOpen() { }

        public override void OnApply() { }

        /// <summary>
        /// The mission page: the mission file's name and Load Mission From Xml, which reads it and loads it.
        /// </summary>
        void OnMenuMission() {
            // The field shows m_missionName each GUI pass, so typed text is kept only through this
            // assignment.
            m_missionName = GUI.TextField(new Rect(10.0f, 10.0f, 300.0f, 20.0f), m_missionName);
            if (GUI.Button(new Rect(10.0f, 40.0f, 300.0f, 20.0f), "Load Mission From Xml")) {
                // Resources.Load takes a name relative to the Resources folder and without an
                // extension, so the name is normalised before the path is built.
                MakeMissionNameSane();
                TextAsset mission = Resources.Load<TextAsset>(SceneLoader.c_MissionResourceFolder + m_missionName);
                // No TextAsset under that path gives null: log it and load nothing.
                if (mission == null) {
                    UnityEngine.Debug.LogError("No mission XML for " + m_missionName);
                    return;
                }
                // The text goes in an AsyncErrorResult completed at once, because
                // LoadMissionFromXml takes an IAsyncResult.
                AsyncErrorResult result = new AsyncErrorResult(mission.text);
                result.Complete(null, true);
                LoadMissionFromXml(result);
            }
        }

        /// <summary>
        /// Reduces the typed name to a mission file's name: no folder, no extension, no surrounding blanks.
        /// </summary>
        void MakeMissionNameSane() {
            // Null becomes empty, and backslashes become slashes so both separators count: "
            // Missions\Intro.XML " ends as "Intro".
            string name = (m_missionName ?? string.Empty).Trim().Replace('\\', '/');
            // Without a slash LastIndexOf gives -1, and the +1 keeps the whole name.
            name = name.Substring(name.LastIndexOf('/') + 1);
            // The comparison ignores case, so ".XML" is removed as well.
            if (name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) {
                name = name.Substring(0, name.Length - ".xml".Length);
            }
            m_missionName = name;
        }

        /// <summary>
        /// Loads the mission whose XML is _requestMissionText: the mission manager gets ready, the scene loader
        /// reads the mission and loads its scene.
        /// </summary>
        public void SwitchScene(string _requestMissionText, bool _isQuickRestart) {
            // The mission manager is prepared before the scene loader gets the mission text.
            MissionManager.Instance.PrepareMissionLoad(_isQuickRestart);
            SceneLoader.Instance.PrepareScene(_requestMissionText, _isQuickRestart);
        }

        /// <summary>
        /// The mission XML has been read (its text is the result's state): load it.
        /// </summary>
        void LoadMissionFromXml(IAsyncResult _result) {
            string missionXml = _result.AsyncState as string;
            // A null, empty or non-string state loads nothing.
            if (!string.IsNullOrEmpty(missionXml)) {
                SwitchScene(missionXml, false);
            }
        }

        void OnMenuToggleMissionInfoGUI() { }

        void OnMenuToggleShowPoolingStats() { }

        /// <summary>
        /// Draws the page.
        /// </summary>
        public void OnGUI() {
            // Unity calls OnGUI on an enabled MonoBehaviour, so this page draws itself every GUI
            // pass.
            OnMenu();
        }
    }
}
