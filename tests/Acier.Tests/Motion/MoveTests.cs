using System;
using System.IO;
using AssetBundleData;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Database;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Motion
{
    /// <summary>
    /// The player moves in the shipped mission: standing at the mission's player spawn, a touch on the ground goes
    /// through the input handler and the move interpreter to the player's move task, which runs the character to the
    /// tapped point.
    /// </summary>
    public sealed class MoveTests : IDisposable
    {
        static string ResourcesDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
        }

        public MoveTests()
        {
            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
            Resources.RootPath = ResourcesDir();
            new GameDB(Path.Combine(ResourcesDir(), "Database") + Path.DirectorySeparatorChar, AssetBundleInfo.EQuality.High);
            MissionManager.Instance.PrepareMissionLoad(false);
            SceneLoader.Instance.PrepareScene(File.ReadAllText(Path.Combine(ResourcesDir(), "Missions", "santacroce_0001.xml")), false);
            Frames(10);
        }

        public void Dispose()
        {
            MissionManager.Shutdown();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        static void Frames(int _count)
        {
            for (int i = 0; i < _count; ++i)
            {
                PlayerLoop.RunFrame();
            }
        }

        /// <summary> A finger down and up at the screen point of the world position, as the host's touch does. </summary>
        static void Touch(Vector3 _worldPosition)
        {
            Vector2 at = Camera.main.WorldToScreenPoint(_worldPosition);
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Began, tapCount = 1 });
            PlayerLoop.RunFrame();
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Ended, tapCount = 1 });
            PlayerLoop.RunFrame();
        }

        [Fact]
        public void ATapOnTheGroundRunsThePlayerToTheTappedPoint()
        {
            GameObject player = LogicMain.Player;
            Assert.Equal(new Vector3(12.5f, 0.0f, -40.0f), player.transform.position);
            AnimationTaskManager tasks = player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            Vector3 target = player.transform.position + new Vector3(6.0f, 0.0f, 4.0f);

            Touch(target);
            Assert.IsType<AnimationTaskPlayerMoveTo>(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.True(player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(AnimationTaskPlayerMoveTo.LocomotionAnimName));

            Frames(120);
            Assert.True(Vector3.Distance(target, player.transform.position) < 0.05f, "player at " + player.transform.position);
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
        }
    }
}
