using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Ui
{
    /// <summary>
    /// Boots the game as the host does (the first scene's Startup, then the UI scene's root with its data and startup)
    /// and runs its frames.
    /// </summary>
    internal static class UiHost
    {
        /// <summary>The game's Resources folder.</summary>
        public static string ResourcesPath
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
                // Walks up from the build output to the folder that holds Acier.sln.
                while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
                {
                    dir = dir.Parent;
                }
                return Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
            }
        }

        /// <summary>Starts from the first scene and runs until the UI scene is loaded.</summary>
        public static Startup Boot()
        {
            // The prefs path is left as it is, so a second Boot in one test keeps what the first
            // stored.
            PlayerLoop.Reset();
            Resources.RootPath = ResourcesPath;
            PlayerLoop.SceneNames.AddRange(new[] { "Startup", "UI" });
            PlayerLoop.SceneLoader = _scene =>
            {
                if (_scene == "UI")
                {
                    new GameObject(_scene, typeof(UISceneData), typeof(UISceneStartup));
                    // The UI scene also gets a hub camera.
                    new GameObject("HubCamera", typeof(Assets.Scripts.Mission.Camera.CameraController));
                }
            };
            Startup startup = new GameObject("Startup").AddComponent<Startup>();
            // Returns once the UI scene has loaded, not when a screen is shown; callers wait for
            // their screen after this.
            RunUntil(() => Application.loadedLevelName == "UI");
            return startup;
        }

        /// <summary>Runs frames until the condition holds (at most 20 s).</summary>
        public static void RunUntil(Func<bool> _condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // A timeout returns quietly; callers assert what they waited for.
            while (!_condition() && watch.ElapsedMilliseconds < 20000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(5);
            }
        }

        /// <summary>Runs frames until the screen manager shows the screen.</summary>
        public static void RunUntilScreen(EScreenID _id)
        {
            RunUntil(() => UIScreenManager.Instance.CurrentScreen != null && UIScreenManager.Instance.CurrentScreen.ID == _id);
            // Turns a timeout into a failing assert here.
            Assert.Equal(_id, UIScreenManager.Instance.CurrentScreen.ID);
        }
    }
}
