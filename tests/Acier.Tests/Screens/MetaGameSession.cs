using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AcierProtocol;
using Acier.Tests.Web;
using Assets.Scripts.UI.Database;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.ProfileManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Screens
{
    /// <summary>
    /// The game booted as the host boots it (Startup, then the UI scene) against an in-process game-server stand-in,
    /// brought to the globe hub with an assassin, for the hub's screens; taps reach objects as the host's do.
    /// </summary>
    public sealed class MetaGameSession : IDisposable
    {
        /// <summary>
        /// A prefs file for each session, so a test does not pick up another's account; deleted in
        /// Dispose.
        /// </summary>
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-screens-" + Guid.NewGuid() + ".json");

        public MetaGameSession()
        {
            PlayerLoop.Reset();
            // Screens from an earlier session must not stay loaded.
            UIScreenManager.Instance.PurgeManager();
            PlayerPrefs.FilePath = m_prefs;
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the test binaries to the folder holding Acier.sln, so the resources
            // path does not depend on the output directory.
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            UnityEngine.Resources.RootPath = Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
            Server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", Server.ApiUrl);
            // The first run: the session registered; the player goes through the first contact and makes an assassin.
            Boot();
            // A valid ProfileManager means the session has registered and the profile has loaded.
            Until(() => s_startup != null && s_startup.ProfileManager != null && s_startup.ProfileManager.Valid);
            IAsyncResult done = null;
            Profiles.IncCounter(ECounterType.TutorialFirstContactStep, (ulong)ETutorialFirstContactStep.TutFcAssassinCreation, _ar => done = _ar);
            Until(() => done != null);
            done = null;
            Profiles.CreateAssassin(Assassin.EClassTypeId.Berserker, "head_01", "Ezio", "Auditore", _ar => done = _ar);
            Until(() => done != null);
            // A later start: the globe hub.
            PlayerLoop.Reset();
            UIScreenManager.Instance.PurgeManager();
            Boot();
            // Waits until the hub is up with its skill tree button and the class definitions are
            // loaded, since the hub's screens use them.
            Until(() => s_startup.ProfileManager != null && UIScreenManager.Instance.CurrentScreen != null && UIScreenManager.Instance.CurrentScreen.ID == EScreenID.MissionEra
                && UIScreenManager.Instance.IsInitialized && GuiDatabaseManager.TemplateManager.AvatarDefinition != null && GameObject.Find("SkillTreeButton") != null);
            // A few more frames let the hub settle before a test taps.
            Frames(10);
        }

        /// <summary>Starts the game from its first scene, as the host does.</summary>
        private static void Boot()
        {
            // Cleared, so a wait on s_startup sees this boot's instance and not the last one.
            s_startup = null;
            PlayerLoop.SceneNames.AddRange(new[] { "Startup", "UI" });
            // Builds each scene as a root object with the components its scene has in the game.
            PlayerLoop.SceneLoader = _scene =>
            {
                GameObject root = new GameObject(_scene);
                if (_scene == "Startup")
                {
                    s_startup = root.AddComponent<Startup>();
                }
                else
                {
                    root.AddComponent<UISceneData>();
                    root.AddComponent<UISceneStartup>();
                }
            };
            PlayerLoop.LoadScene("Startup");
        }

        private static Startup s_startup;

        public GameServer.GameServer Server { get; private set; }

        public ProfileManager Profiles
        {
            get { return ProfileManager.Instance; }
        }

        public Assassin Assassin
        {
            get { return Profiles.UserProfile.assassins.assassins[0]; }
        }

        /// <summary>
        /// The env var is cleared before the server goes, and the prefs file is deleted last.
        /// </summary>
        public void Dispose()
        {
            PlayerLoop.Reset();
            UIScreenManager.Instance.PurgeManager();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            Server.Dispose();
            File.Delete(m_prefs);
        }

        /// <summary>Runs frames until the condition holds (fails after 20 s).</summary>
        public static void Until(Func<bool> _condition)
        {
            MissionScreensTests.FramesUntil(_condition);
        }

        /// <summary>Runs a few frames, in which an answer could come.</summary>
        public static void Frames(int _count)
        {
            for (int i = 0; i < _count; i++)
            {
                PlayerLoop.RunFrame();
                // The sleep gives the network thread time to answer between frames.
                Thread.Sleep(5);
            }
        }

        /// <summary>A tap on the active object of that name, then the frames the host runs after a command.</summary>
        public static void Tap(string _name)
        {
            GameObject target = GameObject.Find(_name);
            // The message names the missing object.
            Assert.True(target != null, "no active object " + _name);
            UICamera.Click(target);
            Frames(10);
        }

        /// <summary>The text of the active label of that name.</summary>
        public static string Text(string _name)
        {
            GameObject target = GameObject.Find(_name);
            // Null when no active object has that name.
            return target == null ? null : target.GetComponent<UILabel>().text;
        }
    }
}
