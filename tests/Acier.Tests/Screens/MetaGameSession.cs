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
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-screens-" + Guid.NewGuid() + ".json");

        public MetaGameSession()
        {
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            UnityEngine.Resources.RootPath = Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
            Server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", Server.ApiUrl);
            PlayerLoop.SceneNames.AddRange(new[] { "Startup", "UI" });
            PlayerLoop.SceneLoader = _scene =>
            {
                GameObject root = new GameObject(_scene);
                if (_scene == "Startup")
                {
                    root.AddComponent<Startup>();
                }
                else
                {
                    root.AddComponent<UISceneData>();
                    root.AddComponent<UISceneStartup>();
                }
            };
            PlayerLoop.LoadScene("Startup");
            Until(() => UIScreenManager.Instance.CurrentScreen != null && GuiDatabaseManager.TemplateManager.AvatarDefinition != null);
            // Past the first contact (EULA, profile creation): the hub, as after the first run.
            UIScreenManager.Instance.LoadScreen(EScreenID.MissionEra);
            IAsyncResult created = null;
            Profiles.CreateAssassin(Assassin.EClassTypeId.Berserker, "head_01", "Ezio", "Auditore", _ar => created = _ar);
            Until(() => created != null);
        }

        public GameServer.GameServer Server { get; private set; }

        public ProfileManager Profiles
        {
            get { return ProfileManager.Instance; }
        }

        public Assassin Assassin
        {
            get { return Profiles.UserProfile.assassins.assassins[0]; }
        }

        public void Dispose()
        {
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            Server.Dispose();
            File.Delete(m_prefs);
        }

        /// <summary>Runs frames until the condition holds (fails after 20 s).</summary>
        public static void Until(Func<bool> _condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!_condition() && watch.ElapsedMilliseconds < 20000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(2);
            }
            Assert.True(_condition());
        }

        /// <summary>Runs a few frames, in which an answer could come.</summary>
        public static void Frames(int _count)
        {
            for (int i = 0; i < _count; i++)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(5);
            }
        }

        /// <summary>A tap on the active object of that name, as the host's "tap".</summary>
        public static void Tap(string _name)
        {
            GameObject target = GameObject.Find(_name);
            Assert.True(target != null, "no active object " + _name);
            UICamera.Click(target);
            PlayerLoop.RunFrame();
        }

        /// <summary>The text of the active label of that name.</summary>
        public static string Text(string _name)
        {
            GameObject target = GameObject.Find(_name);
            return target == null ? null : target.GetComponent<UILabel>().text;
        }
    }
}
