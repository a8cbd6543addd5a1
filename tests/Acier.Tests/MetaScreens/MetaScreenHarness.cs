using System;
using Acier.Tests.Screens;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Acier.Tests.Web;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.ProfileManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>
    /// The game booted from its first scene against the in-process game-server stand-in, up to the UI scene; the hub's
    /// screens are then opened through the screen manager as their buttons open them.
    /// </summary>
    public sealed class MetaScreenHarness : IDisposable
    {
        /// <summary>
        /// Each harness gets its own server on a free port.
        /// </summary>
        public readonly GameServer.GameServer Server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        /// <summary>
        /// Each harness gets a fresh prefs file, deleted in Dispose, so saved options do not carry
        /// over from one test to the next.
        /// </summary>
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-meta-" + Guid.NewGuid() + ".json");

        public MetaScreenHarness(AcierProtocol.ETutorialFirstContactStep _step = AcierProtocol.ETutorialFirstContactStep.TutFcAssassinCreation)
        {
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs from the build output to the folder holding Acier.sln. If no parent holds it,
            // dir becomes null and the loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            Resources.RootPath = Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
            // Points the game at this harness's server. Dispose clears it.
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", Server.ApiUrl);
            // The first run registers and stops at the first contact; the player passes it (to the step given: past the welcome
            // by default), and a later start shows that step's screen.
            Boot();
            Until(() => ProfileManager.Instance != null && ProfileManager.Instance.Valid);
            IAsyncResult done = null;
            // The counter is raised by the step's numeric value.
            ProfileManager.Instance.IncCounter(AcierProtocol.ECounterType.TutorialFirstContactStep, (ulong)_step, _ar => done = _ar);
            Until(() => done != null);
            Restart();
        }

        /// <summary>Quits the game and starts it again on this device (its player prefs) and server.</summary>
        public void Restart()
        {
            PlayerLoop.Reset();
            // The previous run's screens are dropped before the new boot builds its own.
            UIScreenManager.Instance.PurgeManager();
            // note: a new run starts the tutorial's flows afresh
            Assets.Scripts.UI.Ingame.TutorialHandler.Manager = null;
            Boot();
        }

        private void Boot()
        {
            // note: the scenes as the host loads them: Startup's root with its component, UI's with the scene data and startup, the hub camera and the globe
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
                    new GameObject("HubCamera") { tag = "MainCamera" }.AddComponent<Camera>().gameObject.AddComponent<UICamera>();
                    new GameObject("Globe").AddComponent<Assets.Scripts.UI.EnvironmentBridge.EarthSpinManager>();
                }
            };
            PlayerLoop.LoadScene("Startup");
            // Boot returns only once a first screen shows and the manager is initialized.
            Until(() => UIScreenManager.Instance.CurrentScreen != null && UIScreenManager.Instance.IsInitialized);
        }

        public ProfileManager Profile
        {
            get { return ProfileManager.Instance; }
        }

        /// <summary>Runs frames until the condition holds (20 s at most).</summary>
        public void Until(Func<bool> _condition)
        {
            MissionScreensTests.FramesUntil(_condition);
        }

        /// <summary>Shows the screen of this id as the hub's buttons do.</summary>
        public UIScreen Open(EScreenID _id)
        {
            UIScreenManager.Instance.ChangeScreen(_id, null);
            // One frame lets the change take effect before the shown screen's id is checked.
            PlayerLoop.RunFrame();
            Assert.Equal(_id, UIScreenManager.Instance.CurrentScreen.ID);
            return UIScreenManager.Instance.CurrentScreen;
        }

        /// <summary>Taps the active object at this path under the root (as the host's tap does).</summary>
        public void Tap(Transform _root, string _path)
        {
            // Only active objects are searched, and the path matches as a suffix: "Back" also
            // finds "GoBack". The first match in hierarchy order wins.
            Transform target = _root.GetComponentsInChildren<Transform>().FirstOrDefault(_t => PathUnder(_t, _root).EndsWith(_path));
            Assert.NotNull(target);
            UICamera.Click(target.gameObject);
            PlayerLoop.RunFrame();
        }

        private static string PathUnder(Transform _t, Transform _root)
        {
            // The root's own name is included: child B of A under root R gives "R/A/B".
            return _t == _root || _t.parent == null ? _t.name : PathUnder(_t.parent, _root) + "/" + _t.name;
        }

        public void Dispose()
        {
            // note: a request that did not reach the server is retried after 5 s; it is let finish, so that its error state is popped
            float until = Time.realtimeSinceStartup + 20f;
            while (Time.realtimeSinceStartup < until)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            Server.Dispose();
            File.Delete(m_prefs);
        }
    }
}
