/*
 * Drives the debug menu's mission page through the test GUI: it types a name, clicks the load
 * button and runs ten frames. Error logs are collected from Application.logMessageReceived. A
 * known name loads the mission root with its objective active, an unknown name logs one error and
 * leaves no root, and broken XML passed to SwitchScene makes the scene loader report
 * LoadingFailed. Dispose unhooks the log handler and shuts the mission manager down, so the next
 * test starts without a mission.
 */
using System;
using System.Collections.Generic;
using Acier.Tests.Ui;
using Assets.Scripts.Mission;
using SolraDor.Debug.UI;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The debug menu's mission page: Load Mission From Xml loads the mission file typed; an unreadable or missing
    /// file ends in the error the loading raises, and no mission.
    /// </summary>
    public sealed class DebugMenuTests : IDisposable
    {
        /// <summary>
        /// Only error-level messages, filled by OnLog.
        /// </summary>
        readonly List<string> m_errors = new List<string>();
        /// <summary>
        /// Loading steps, recorded only by the unreadable-mission test.
        /// </summary>
        readonly List<SceneLoader.ELoadingStep> m_steps = new List<SceneLoader.ELoadingStep>();
        readonly DebugMenuMission m_menu;

        public DebugMenuTests()
        {
            PlayerLoop.Reset();
            Resources.RootPath = UiHost.ResourcesPath;
            // A static event, so Dispose must unsubscribe or later tests would keep feeding this
            // list.
            Application.logMessageReceived += OnLog;
            m_menu = new GameObject("DebugMenu").AddComponent<DebugMenuMission>();
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            MissionManager.Shutdown();
            PlayerLoop.Reset();
        }

        void OnLog(string _message, string _stackTrace, LogType _type)
        {
            if (_type == LogType.Error)
            {
                m_errors.Add(_message);
            }
        }

        /// <summary>Types the mission's name into the page and taps Load Mission From Xml.</summary>
        void LoadFromXml(string _name)
        {
            GUI.Type(_name);
            GUI.Click("Load Mission From Xml");
            PlayerLoop.RunFrames(10);
        }

        [Fact]
        public void LoadMissionFromXmlLoadsTheTypedMission()
        {
            // The game database is created first so that the mission can load.
            SantaCroce.CreateGameDB();
            // The surrounding spaces, folder and extension are typed on purpose: the checks below
            // expect the page to reduce them to santacroce_0001.
            LoadFromXml(" Missions/santacroce_0001.xml ");

            Assert.Equal("santacroce_0001", m_menu.MissionName);
            Assert.Equal("santacroce_0001", SceneLoader.Instance.Root.name);
            Assert.NotNull(SceneLoader.Instance.Root.GetComponentInChildren<ObjectiveIdentify>(true));
            Assert.True(SceneLoader.Instance.Root.GetComponentInChildren<ObjectiveIdentify>(true).IsActive);
            Assert.Empty(m_errors);
        }

        [Fact]
        public void AMissingMissionFileLoadsNothing()
        {
            LoadFromXml("santacroce_0404");

            Assert.Equal(new[] { "No mission XML for santacroce_0404" }, m_errors);
            Assert.Null(MissionManager.Instance.Root);
        }

        [Fact]
        public void AnUnreadableMissionEndsInTheLoadingFailure()
        {
            (SceneLoader.Instance ?? new SceneLoader()).OnStep += m_steps.Add;
            // A cut-off XML fragment is given as the scene, so loading cannot parse it.
            m_menu.SwitchScene("<GameObject name=\"broken\"><Component type=", false);
            PlayerLoop.RunFrames(10);

            Assert.Contains(SceneLoader.ELoadingStep.LoadingFailed, m_steps);
            // Exactly one error is logged, and it is the unreadable-XML message.
            Assert.Single(m_errors);
            Assert.StartsWith("Mission XML unreadable", m_errors[0]);
            Assert.Null(MissionManager.Instance.Root);
        }
    }
}
