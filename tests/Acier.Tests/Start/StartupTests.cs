/*
 * Tests the Startup component and the first screens it leads to. Each test runs against a
 * GameServer on a free loopback port, whose address reaches the game through the ACIER_SERVER_URL
 * environment variable. The constructor resets the player loop, points PlayerPrefs at a temporary
 * file and finds the Resources folder. Dispose clears the variable and deletes that file, so the
 * next test starts as a first run. Two tests run frames directly on a bare Startup through Boot;
 * the others boot the full UI through UiHost and click through the EULA, account creation and
 * welcome screens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Acier.Tests.Ui;
using Acier.Tests.Web;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Start
{
    /// <summary>
    /// The first scene's Startup component, run by the player loop as the host runs it.
    /// </summary>
    public sealed class StartupTests : IDisposable
    {
        /// <summary>
        /// A unique file per test instance, so prefs such as the accepted-agreement key written by
        /// one test are not seen by another.
        /// </summary>
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-startup-" + Guid.NewGuid() + ".json");

        public StartupTests()
        {
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            // Walks up from the test binaries to the folder that holds Acier.sln, so the solution
            // file must sit in some ancestor folder.
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            Resources.RootPath = Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
        }

        public void Dispose()
        {
            // Clearing the variable keeps a later test from reading the address of a server this
            // test has already disposed.
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            File.Delete(m_prefs);
        }

        /// <summary>
        /// Adds a Startup to a new object and runs frames 5 ms apart until the condition holds or
        /// 20 s pass. It returns either way, so callers assert on the state rather than on a
        /// timeout.
        /// </summary>
        private static Startup Boot(Func<Startup, bool> _until)
        {
            Startup startup = new GameObject("Startup").AddComponent<Startup>();
            Stopwatch watch = Stopwatch.StartNew();
            while (!_until(startup) && watch.ElapsedMilliseconds < 20000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(5);
            }
            return startup;
        }

        [Fact]
        public void BootsToALoggedInProfileWithTheMissionList()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", server.ApiUrl);

            Startup startup = Boot(_s => _s.ProfileManager != null && _s.ProfileManager.Valid);

            Assert.True(startup.ProfileManager.Valid);
            Assert.Null(startup.LastError);
            Assert.False(startup.PotentialConnectionIssue);
            Assert.NotNull(startup.GameDB);
            // Two mission entries are expected from the server, and the Animus description must
            // carry the Animus mission type.
            Assert.Equal(2, startup.Missions.Entries.Count);
            Assert.Equal(AcierProtocol.EMissionType.Animus_EMissionType, startup.AnimusDesc.MissionType);
        }

        [Fact]
        public void FirstStartGoesFromTheEulaToAccountCreationWelcomeAndOnToTheHubALaterStartToTheHub()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", server.ApiUrl);

            // UiHost boots the full UI, and RunUntilScreen runs frames until that screen is the
            // current one.
            UiHost.Boot();
            UiHost.RunUntilScreen(EScreenID.Eula);
            Assert.True(GameObject.Find("BtnAccept").activeInHierarchy);

            // declining asks to leave the game; its CANCEL stays, and the next popup of the run shows in its place
            UICamera.Click(GameObject.Find("BtnReject"));
            UiHost.RunUntil(() => UIScreenManager.Instance.CurrentPopup != null);
            Assert.Equal("LEAVE_GAME", GameObject.Find("Header").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find("PopupButton"));
            UiHost.RunUntil(() => UIScreenManager.Instance.CurrentPopup == null);
            // After the popup closes the player is still on the EULA, so accepting is still
            // possible.
            Assert.Equal(EScreenID.Eula, UIScreenManager.Instance.CurrentScreen.ID);

            UICamera.Click(GameObject.Find("BtnAccept"));
            UiHost.RunUntilScreen(EScreenID.AccountCreation);
            // Accepting stores the agreement key in the temporary prefs file and hides the EULA
            // screen's object.
            Assert.True(PlayerPrefs.HasKey(Assets.Scripts.UI.Network.BackendCommandQueue.ACCEPTED_USER_AGREEMENT_KEY));
            Assert.False(UIScreenManager.Instance.GetScreen(EScreenID.Eula).gameObject.activeSelf);

            // the player card's name, typed on the keyboard and confirmed, names the profile on the server
            NameThePlayer("Altair");
            UiHost.RunUntilScreen(EScreenID.WelcomeScreen);
            Assert.Equal("Altair", UserProxy.GetPlayerName());

            // the welcome's Continue goes on to the hub in the same run, the first contact's step past the welcome on the server
            UICamera.Click(GameObject.Find("BtnContinue"));
            UiHost.RunUntilScreen(EScreenID.MissionEra);
            // Reaching the hub is not enough: the profile's first-contact step must also reach the
            // assassin-creation step.
            UiHost.RunUntil(() => AcierClientLogic.FirstContact.Step(Assets.Scripts.UI.State.ProfileManager.ProfileManager.Instance.UserProfile) == (long)AcierProtocol.ETutorialFirstContactStep.TutFcAssassinCreation);

            // (a later start at the welcome's step would show the welcome again)
            UiHost.Boot();
            UiHost.RunUntilScreen(EScreenID.MissionEra);
        }

        [Fact]
        public void ANameTheServerRefusesKeepsThePlayerOnAccountCreationATooLongOneIsToldAndAGoodOneGoesOn()
        {
            using GameServer.GameServer server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", server.ApiUrl);
            UiHost.Boot();
            UiHost.RunUntilScreen(EScreenID.Eula);
            UICamera.Click(GameObject.Find("BtnAccept"));
            UiHost.RunUntilScreen(EScreenID.AccountCreation);

            // spaces are not in the server's name pattern
            NameThePlayer("Ezio  Auditore");
            // Waits until input is let through again, then runs a further second of frames so a
            // late answer could still change the screen before the asserts.
            UiHost.RunUntil(() => !InputManagerInstanceManager.SuppressInput);
            Stopwatch settle = Stopwatch.StartNew();
            UiHost.RunUntil(() => settle.ElapsedMilliseconds > 1000);

            Assert.Equal(EScreenID.AccountCreation, UIScreenManager.Instance.CurrentScreen.ID);
            // The refused name is not kept as the player's name, and the create button stays
            // active for another try.
            Assert.True(string.IsNullOrEmpty(UserProxy.GetPlayerName()));
            Assert.True(GameObject.Find("BtnCreateAccount").activeInHierarchy);
            Assert.Equal("Invalid name", UIScreenManager.Instance.CurrentPopup.transform.Find("Frame/Header").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find("PopupButton"));
            UiHost.RunUntil(() => UIScreenManager.Instance.CurrentPopup == null);

            // a name longer than the server takes is refused with its own code, which the screen tells; OK, and a good name goes on
            NameThePlayer("AltairIbnLaAhadXYZ");
            // Checks the header as well, so the wait ends on the refusal popup and not on the
            // confirmation popup that NameThePlayer has just dismissed.
            UiHost.RunUntil(() => UIScreenManager.Instance.CurrentPopup != null && UIScreenManager.Instance.CurrentPopup.transform.Find("Frame/Header").GetComponent<UILabel>().text == "Invalid name");
            Assert.Equal("The name \"AltairIbnLaAhadXYZ\" is too long.", GameObject.Find("Message").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find("PopupButton"));
            UiHost.RunUntil(() => UIScreenManager.Instance.CurrentPopup == null);
            Assert.True(GameObject.Find("BtnCreateAccount").activeInHierarchy);
            NameThePlayer("Altair");
            UiHost.RunUntilScreen(EScreenID.WelcomeScreen);
        }

        /// <summary>Taps the account screen's create button, types the name on the keyboard, and confirms it.</summary>
        private static void NameThePlayer(string _name)
        {
            UICamera.Click(GameObject.Find("BtnCreateAccount"));
            UICamera.Type(GameObject.Find("TouchScreenKeyboard"), _name + "\n");
            UiHost.RunUntil(() => UIScreenManager.Instance.CurrentPopup != null);
            // The expected message collapses each run of whitespace to one space; for example
            // "Ezio  Auditore" is shown as "Ezio Auditore".
            Assert.Equal("You typed '" + System.Text.RegularExpressions.Regex.Replace(_name, @"\s+", " ") + "', correct?", GameObject.Find("Message").GetComponent<UILabel>().text);
            Assert.Equal("OK", GameObject.Find("PopupButton").GetComponentInChildren<UILabel>().text);
            // OK on the confirmation sends the name, and callers wait for the outcome themselves.
            UICamera.Click(GameObject.Find("PopupButton"));
        }

        [Fact]
        public void WithTheServerDownItReportsTheConnectionIssue()
        {
            // A free port with nothing listening on it, so the game's requests fail to connect.
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", "http://127.0.0.1:" + LoopbackHttpServer.FreePort() + "/acier/v1/api");

            // Runs until Startup records an error. Without a connection, ProfileManager is not
            // created.
            Startup startup = Boot(_s => _s.LastError != null);

            Assert.True(startup.PotentialConnectionIssue);
            Assert.NotNull(startup.LastError);
            Assert.Null(startup.ProfileManager);
        }
    }
}
