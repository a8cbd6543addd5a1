/*
 * Drives the UI scene's mission screens end to end against a GameServer.GameServer on a free
 * loopback port, with its own prefs file in the temp directory. The constructor boots the game and
 * Dispose shuts it down. Boot, Shutdown, FramesUntil, Call and Tap are internal static so other
 * tests can share them. FramesUntil pumps PlayerLoop frames until a condition holds or 20 seconds
 * pass. Call waits that way for an async callback, and Tap clicks a named object and waits for the
 * screen it should lead to.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AcierProtocol;
using Acier.Tests.Web;
using Assets.Scripts.Mission;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.State.ProfileManager;
using Assets.Scripts.UI.Types;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Screens
{
    /// <summary>
    /// The mission screens of the UI scene, tapped through from the globe hub as the host taps them, the game booted by its
    /// Startup against the game-server stand-in.
    /// </summary>
    [Collection("GameServer")]
    public sealed class MissionScreensTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server and prefs
        /// file; the GUID keeps the files of separate instances apart.
        /// </summary>
        readonly GameServer.GameServer m_server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-missions-" + Guid.NewGuid() + ".json");

        public MissionScreensTests()
        {
            Boot(m_server, m_prefs);
        }

        public void Dispose()
        {
            Shutdown(m_prefs);
            m_server.Dispose();
        }

        /// <summary>Boots the game as the host does, up to its first screen.</summary>
        internal static void Boot(GameServer.GameServer _server, string _prefs)
        {
            // The loop is reset first so objects and scene names from an earlier test are gone
            // before this boot.
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = _prefs;
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            // The loop walks up from the build output folder to the one holding Acier.sln; with
            // none above it, dir becomes null and the loop throws a NullReferenceException.
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            UnityEngine.Resources.RootPath = Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
            // The server's URL is set before Startup is created; Shutdown clears it again.
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", _server.ApiUrl);
            PlayerLoop.SceneNames.AddRange(new[] { "Startup", "UI" });
            // Each loaded scene becomes one root object named after it, and only "UI" gets the
            // UISceneData and UISceneStartup components; "Startup" stays empty.
            PlayerLoop.SceneLoader = _scene =>
            {
                GameObject root = new GameObject(_scene);
                if (_scene == "UI")
                {
                    root.AddComponent<UISceneData>();
                    root.AddComponent<UISceneStartup>();
                }
            };
            new GameObject("Startup").AddComponent<Startup>();
            // Both conditions are needed: a screen can be current before the manager reports
            // itself initialized.
            FramesUntil(() => UIScreenManager.Instance.CurrentScreen != null && UIScreenManager.Instance.IsInitialized);
        }

        internal static void Shutdown(string _prefs)
        {
            MissionManager.Shutdown();
            StateManager.Shutdown();
            UIScreenManager.Shutdown();
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            File.Delete(_prefs);
        }

        internal static void FramesUntil(Func<bool> _done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each frame, so no frame runs if it already holds.
            // After 20000 ms the loop stops, and the final assert fails if the condition is still
            // false. Sleep(1) gives other threads time between frames.
            while (!_done() && watch.ElapsedMilliseconds < 20000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            Assert.True(_done());
        }

        internal static void Call(Action<AsyncCallback> _call)
        {
            IAsyncResult result = null;
            // `result ?? _ar` keeps the first callback's result if the callback fires more than
            // once.
            _call(_ar => result = result ?? _ar);
            FramesUntil(() => null != result);
        }

        internal static void Tap(string _name, EScreenID _next)
        {
            GameObject button = GameObject.Find(_name);
            Assert.NotNull(button);
            UICamera.Click(button);
            FramesUntil(() => UIScreenManager.Instance.CurrentScreen.ID == _next);
            // One extra frame runs after the screen switch, so the new screen has had a frame of
            // its own before the caller continues.
            PlayerLoop.RunFrame();
        }

        [Fact]
        public void AMissionOpensWithItsTokenFromTheScreensAfterEraLocationMissionLoadoutAndHireling()
        {
            ProfileManager profile = ProfileManager.Instance;
            Call(_cb => profile.CreateAssassin(Assassin.EClassTypeId.Shadowblade, "", "Ezio", "Auditore", _cb));
            Call(_cb => profile.CreateAssassin(Assassin.EClassTypeId.Thief, "", "Claudia", "Auditore", _cb));
            // Two assassins are created and the first is made current, so the loadout's Next below
            // must select the second.
            profile.CurrentAssassinId = new UIAssasinId(profile.UserProfile.assassins.assassins[0].id);
            UIScreenManager.Instance.LoadScreen(EScreenID.MissionEra);

            Tap("Era_Italy", EScreenID.MissionLocation);
            Tap("Location_Firenze_SantaCroce", EScreenID.MissionSelection);
            Assert.Equal("The Usurer of Santa Croce", GameObject.Find("Mission_santacroce_0001/Title").GetComponent<UILabel>().text);
            Tap("Mission_santacroce_0001", EScreenID.MissionLoadout);
            // the loadout's assassin selection: the next assassin becomes the current one, the mission's
            UICamera.Click(GameObject.Find("AssassinSelection/Next"));
            Assert.Equal(profile.UserProfile.assassins.assassins[1].id, profile.CurrentAssassinId.Value);
            Tap("Hirelings", EScreenID.MissionHireling);
            UICamera.Click(GameObject.Find("StartMission"));
            // StartMission completes asynchronously, so frames run until the profile holds a
            // ticket.
            FramesUntil(() => profile.MissionTicket != null);

            // the story mission was got by its name, then opened with the current assassin: the token is the server's
            AcierProtocol.Mission mission = Assert.Single(profile.UserProfile.missions.missions);
            Assert.Equal("santacroce_0001", mission.baseName);
            Assert.True(profile.MissionTicket.Valid);
            // Ending the mission with the ticket's value must empty the profile's mission list.
            Call(_cb => profile.EndMission(new MissionResult(), profile.MissionTicket.Value, true, _cb));
            Assert.Empty(profile.UserProfile.missions.missions);
        }

        [Fact]
        public void TheEraNavigationKeepsOnlyTheTabsOfTheLastEntryOfTheEraScreen()
        {
            // an era screen with its navigation, entered twice: the tabs of the first entry go
            GameObject parent = new GameObject("EraScreenParent");
            // Under an inactive parent, the instantiated screen does not wake until the parent is
            // activated, so the navigation is added before the screen's first activation.
            parent.SetActive(false);
            GameObject screen = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<GameObject>("UI/Screens/UIMissionsGlobeScreen"), parent.transform);
            EraSelectionNavigation navigation = screen.AddComponent<EraSelectionNavigation>();
            parent.SetActive(true);
            // Activating twice enters the screen twice.
            screen.GetComponent<UIScreen>().Activate();
            screen.GetComponent<UIScreen>().Activate();
            PlayerLoop.RunFrame();

            // m_tabList is private and is read by reflection; a single tab named EraTab_Italy
            // shows the first entry's tabs were dropped.
            System.Collections.Generic.List<Assets.Scripts.UI.EraSelectionTab> tabs = (System.Collections.Generic.List<Assets.Scripts.UI.EraSelectionTab>)typeof(EraSelectionNavigation)
                .GetField("m_tabList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(navigation);
            Assert.Equal("EraTab_Italy", Assert.Single(tabs).name);
        }
    }
}
