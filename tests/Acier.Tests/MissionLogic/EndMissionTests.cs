/*
 * Runs one mission from start to finish against a local game server and checks each step. A
 * Startup component builds the profile manager, which creates an assassin, receives a mission
 * through a cheat and opens it to get a ticket. SantaCroce then loads and plays the mission until
 * MissionManager shows a debriefing. The test checks the profile after the server's answer, the
 * reward the manager kept, the debriefing labels after a tap, and the return to the hub's Animus
 * mission. The constructor points preferences, resources and the server URL at places owned by
 * this test, and Dispose undoes them.
 */
using System;
using System.IO;
using System.Linq;
using Acier.Tests.Screens;
using Acier.Tests.Ui;
using AcierProtocol;
using Acier.Tests.Web;
using Assets.Scripts.Mission;
using Assets.Scripts.Network;
using Assets.Scripts.UI.State.ProfileManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// From the start: a mission opened through the ProfileManager, loaded and played through its objectives, ends on the
    /// game-server stand-in with its token and result; the debriefing shows the answer's rewards, then leads to the Animus.
    /// </summary>
    [Collection("GameServer")]
    public sealed class EndMissionTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own server on a free loopback port. The constructor
        /// publishes its ApiUrl through the ACIER_SERVER_URL environment variable.
        /// </summary>
        readonly GameServer.GameServer m_server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        /// <summary>
        /// A unique file per instance, so preferences saved in one run never reach another. Dispose
        /// deletes it.
        /// </summary>
        readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-endmission-" + Guid.NewGuid() + ".json");

        public EndMissionTests()
        {
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            UnityEngine.Resources.RootPath = UiHost.ResourcesPath;
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", m_server.ApiUrl);
        }

        public void Dispose()
        {
            // The mission manager shuts down before the player loop is reset. The server URL is
            // cleared before the server is disposed.
            MissionManager.Shutdown();
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            m_server.Dispose();
            File.Delete(m_prefs);
        }

        /// <summary>
        /// Reads the text of the UILabel on the named object. If no object has that name,
        /// GameObject.Find returns null and GetComponent fails with a null reference.
        /// </summary>
        static string Label(string _name)
        {
            return GameObject.Find(_name).GetComponent<UILabel>().text;
        }

        [Fact]
        public void AMissionEndedInSuccessSendsItsTokenAndTheDebriefShowsTheRewardsThenTheAnimus()
        {
            Startup startup = new GameObject("Startup").AddComponent<Startup>();
            // The profile calls below need a manager that exists and reports Valid, so frames run
            // until both are true.
            MissionScreensTests.FramesUntil(() => startup.ProfileManager != null && startup.ProfileManager.Valid);
            ProfileManager profile = startup.ProfileManager;
            // Each Call wraps a profile request that takes a callback. The next line reads
            // assassins[0] as though the request had already completed.
            MissionScreensTests.Call(_cb => profile.CreateAssassin(Assassin.EClassTypeId.Shadowblade, "", "Ezio", "Auditore", _cb));
            string assassinId = profile.UserProfile.assassins.assassins[0].id;
            // The cheat grants the mission named by Param3 to the new assassin, so missions[0] on
            // the next line is that mission.
            MissionScreensTests.Call(_cb => profile.UserProfileCheat(CheatRequest.CheatType.GET_MISSION, assassinId, new CheatParameters { Param3 = "santacroce_0001" }, _cb));
            MissionScreensTests.Call(_cb => profile.OpenMission(profile.UserProfile.missions.missions[0].id, assassinId, null, _cb));
            Assert.True(profile.MissionTicket.Valid);
            // The soft currency before the mission. The profile's new total is checked against
            // this value plus the reward of 50, and the reward's OldUserProfile must still hold
            // this value.
            int softCurrency = profile.UserProfile.softCurrency;

            // the mission loads, its primary objectives are fulfilled: it ends once its outro has run
            MissionManager manager = MissionManager.Instance;
            SantaCroce.PlayThrough(SantaCroce.Load(SantaCroce.Xml()));
            MissionScreensTests.FramesUntil(() => null != manager.Debriefing);

            // By the time the debriefing appears, the server's answer has been applied: 50 soft
            // currency and 100 xp added, the mission removed from the list and the ticket cleared.
            Assert.Equal(softCurrency + 50, profile.UserProfile.softCurrency);
            Assert.Equal(100, profile.UserProfile.assassins.assassins[0].xp);
            Assert.Empty(profile.UserProfile.missions.missions);
            Assert.Null(profile.MissionTicket);
            Assert.Equal(100, manager.MissionReward.xp);
            Assert.Equal(1, manager.MissionReward.MissionResult.killedEnemyCount);
            Assert.Equal(softCurrency, manager.MissionReward.OldUserProfile.softCurrency);

            // the debriefing: a tap plays its rewards to their end
            Assert.Equal(new Assets.Scripts.UI.Localization.StringId("DEBRIEFING_MISSION_COMPLETED").GetLocalizedString(), Label("MainTitle"));
            // Tapping CancelTweenBox plays the rewards. Three seconds of frames let the labels
            // reach their final values of 100 and 50.
            UICamera.Click(GameObject.Find("CancelTweenBox"));
            PlayerLoop.RunFor(3.0f);
            Assert.Equal("100", Label("ExpEarned"));
            Assert.Equal("50", Label("SoftCurrency"));

            // back to the hub: the Animus mission loads in the hub's scene
            UICamera.Click(GameObject.Find("ReturnButton"));
            // Ten frames let the hub load. After that, the debriefing must be gone from both the
            // manager and the scene.
            PlayerLoop.RunFrames(10);
            Assert.Null(manager.Debriefing);
            Assert.Null(GameObject.Find("UIDebriefing"));
            Assert.Equal(EMissionType.Animus_EMissionType, SceneLoader.Instance.CurrentMissionDescription.MissionType);
            Assert.Equal("UI", Application.loadedLevelName);
        }
    }
}
