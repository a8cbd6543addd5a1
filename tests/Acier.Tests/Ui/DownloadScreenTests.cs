/*
 * Drives one mission start end to end through the game's UI against a local game server. Each test
 * gets a fresh server and prefs file: the constructor boots the game and Dispose shuts it down.
 * The test creates an assassin, picks a mission, presses StartMission and runs frames until the
 * download screen appears. It then waits for the screen's WaitForTap state, checks the progress
 * label, the loaded level and the tap prompt, and taps to close it.
 */
using System;
using System.IO;
using Acier.Tests.Screens;
using Acier.Tests.Web;
using Assets.Scripts.UI;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.State.ProfileManager;
using Assets.Scripts.UI.Types;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Ui
{
    /// <summary>
    /// The download screen over a mission's load: started from the loadout, the mission loads under it, its progress rises
    /// to its end, then it waits for the tap that closes it.
    /// </summary>
    [Collection("GameServer")]
    public sealed class DownloadScreenTests : IDisposable
    {
        /// <summary>
        /// A new server on a probed free port and a uniquely named prefs file for each instance, so
        /// saved settings and server state never carry over between tests.
        /// </summary>
        private readonly GameServer.GameServer m_server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-download-" + Guid.NewGuid() + ".json");

        public DownloadScreenTests()
        {
            MissionScreensTests.Boot(m_server, m_prefs);
        }

        public void Dispose()
        {
            // Shutdown runs before the server is disposed, so the game is stopped while its server
            // still answers.
            MissionScreensTests.Shutdown(m_prefs);
            m_server.Dispose();
        }

        [Fact]
        public void AMissionStartedFromTheLoadoutLoadsUnderTheDownloadScreenWhoseProgressEndsAtTheTap()
        {
            ProfileManager profile = ProfileManager.Instance;
            MissionScreensTests.Call(_cb => profile.CreateAssassin(AcierProtocol.Assassin.EClassTypeId.Thief, "", "Claudia", "Auditore", _cb));
            // The assassin just created is the first and only one in the fetched profile, so index
            // 0 selects it.
            profile.CurrentAssassinId = new UIAssasinId(profile.UserProfile.assassins.assassins[0].id);
            StateManager.Instance.EraSelection.LocationSelection.MissionSelection.MissionID = new UIMissionId("santacroce_0001");
            UIScreenManager.Instance.ChangeScreen(EScreenID.MissionHireling, null);
            // One frame builds the hireling screen; without it "StartMission" may not exist yet
            // and the click would find nothing.
            PlayerLoop.RunFrame();
            UICamera.Click(GameObject.Find("StartMission"));

            MissionScreensTests.FramesUntil(() => GameObject.Find("UIDownloadScreen") != null);
            UIDownloadScreenDetails screen = GameObject.Find("UIDownloadScreen").GetComponent<UIDownloadScreenDetails>();
            // Progress is only checked once the state is WaitForTap, which is where it should read
            // "100%".
            MissionScreensTests.FramesUntil(() => screen.State == UIDownloadScreenDetails.EState.WaitForTap);
            Assert.Equal("100%", GameObject.Find("UIDownloadScreen/Progress").GetComponent<UILabel>().text);
            Assert.Equal("Firenze_SantaCroce", Application.loadedLevelName);
            Assert.True(GameObject.Find("UIDownloadScreen/TapToStart").activeSelf);

            // The tap lands on the screen's root object; the screen then leaves the scene within a
            // few frames.
            UICamera.Click(GameObject.Find("UIDownloadScreen"));
            MissionScreensTests.FramesUntil(() => GameObject.Find("UIDownloadScreen") == null);
        }
    }
}
