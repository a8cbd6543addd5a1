using System;
using System.IO;
using System.Linq;
using AssetBundleData;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Database;
using SolraDor.Acier;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Motion
{
    /// <summary>
    /// Parkour and the camera in the shipped mission: a tap on a link of the mission's "OffMeshLinks" node takes the
    /// player from the link's start to its end (climbing up, jumping down or passing over, as the link's rise says), and the mission camera's state follows the
    /// player's action (climbing, hiding, assassinating, else roaming).
    /// </summary>
    public sealed class ClimbTests : IDisposable
    {
        /// <summary>
        /// The bench's interpreter, whose kill the player's taps on an enemy ask for.
        /// </summary>
        sealed class BenchKill : BenchInterpreter
        {
            public bool Kill(EntityId _id)
            {
                return OnKillFromHotspot(_id);
            }
        }

        static string ResourcesDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
        }

        public ClimbTests()
        {
            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
            Resources.RootPath = ResourcesDir();
            new GameDB(Path.Combine(ResourcesDir(), "Database") + Path.DirectorySeparatorChar, AssetBundleInfo.EQuality.High);
            MissionManager.Instance.PrepareMissionLoad(false);
            SceneLoader.Instance.PrepareScene(File.ReadAllText(Path.Combine(ResourcesDir(), "Missions", "santacroce_0001.xml")), false);
            Seconds(1.0f);
        }

        public void Dispose()
        {
            MissionManager.Shutdown();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        static void Seconds(float _seconds)
        {
            for (float t = 0.0f; t < _seconds; t += 0.1f)
            {
                PlayerLoop.RunFrame(0.1f);
            }
        }

        /// <summary> A finger down and up at the screen point of the world position, as the host's touch does. </summary>
        static void Touch(Vector3 _worldPosition)
        {
            Vector2 at = Camera.main.WorldToScreenPoint(_worldPosition);
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Began, tapCount = 1 });
            PlayerLoop.RunFrame(0.1f);
            Input.SetTouches(new Touch { fingerId = 0, position = at, phase = TouchPhase.Ended, tapCount = 1 });
            PlayerLoop.RunFrame(0.1f);
        }

        [Fact]
        public void ATapOnTheClimbingLinkClimbsThePlayerToItsEndWithTheClimbCamera()
        {
            GameObject player = LogicMain.Player;
            OffMeshLink link = SceneLoader.Instance.Root.GetComponentsInChildren<OffMeshLink>(true).Single(_link => _link.name == "Climb_CloisterWall");
            AnimationTaskManager tasks = player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            Assert.IsType<CameraStateRoaming>(AcierCameraController.Instance.CurrentState);

            Touch(link.startTransform.position);
            Assert.IsType<AnimationTaskClimb>(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.True(player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(AnimationTaskClimb.ClimbAnimName));
            Assert.IsType<CameraStateClimb>(AcierCameraController.Instance.CurrentState);

            Seconds(Animator.StateLength + 0.5f);
            Assert.True(Vector3.Distance(link.endTransform.position, player.transform.position) < 0.05f, "player at " + player.transform.position);
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.IsType<CameraStateRoaming>(AcierCameraController.Instance.CurrentState);
        }

        /// <summary> Taps on the start of the link and runs the task it starts to its end. </summary>
        static AnimationTaskBase CrossLink(OffMeshLink _link)
        {
            AnimationTaskManager tasks = LogicMain.Player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            Touch(_link.startTransform.position);
            AnimationTaskBase task = tasks.CurrentTask(AnimationTaskManager.ELayer.Base);
            Seconds(Animator.StateLength + 0.5f);
            Assert.True(Vector3.Distance(_link.endTransform.position, LogicMain.Player.transform.position) < 0.05f, "player at " + LogicMain.Player.transform.position);
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            return task;
        }

        [Fact]
        public void ALinksDropIsJumpedDownAndALevelLinkPassedOver()
        {
            OffMeshLink[] links = SceneLoader.Instance.Root.GetComponentsInChildren<OffMeshLink>(true);
            OffMeshLink jumpDown = links.Single(_link => _link.name == "JumpDown_CloisterRoof");
            OffMeshLink passOver = links.Single(_link => _link.name == "PassOver_CloisterBench");

            LogicMain.Player.transform.position = jumpDown.startTransform.position + new Vector3(-1.0f, 0.0f, 0.0f);
            AnimationTaskJumpDown jump = Assert.IsType<AnimationTaskJumpDown>(CrossLink(jumpDown));
            Assert.Equal(6.0f, jump.Height, 3);

            LogicMain.Player.transform.position = passOver.startTransform.position + new Vector3(-1.0f, 0.0f, 0.0f);
            Assert.IsType<AnimationTaskRunPassOver>(CrossLink(passOver));
        }

        [Fact]
        public void TheCameraTakesTheBenchStatesWhileThePlayerHidesAndKillsFromABench()
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            EnemyCharacter guard = (EnemyCharacter)SceneLoader.Instance.Root.GetComponentsInChildren<MissionNpcSpawn>(true).Single(_spawn => _spawn.name == "Guard_02").GameEntity;
            Bench bench = new Bench();
            EntityManager.Instance.AddEntity(bench);
            LogicMain.Player.transform.position = guard.Position + new Vector3(-2.0f, 0.0f, 0.0f);
            player.ActorController.EnterNextState(PlayerHide.s_cState.m_aBehaviours[0]);
            player.HiddenInEntityId = bench.Id;

            Assert.True(player.StateMachinePlayerMain.ChangeState(EStateType.PlayerMain_HidingInObject));
            Assert.IsType<CameraStateBench>(AcierCameraController.Instance.CurrentState);

            Assert.True(new BenchKill().Kill(guard.Id));
            Assert.IsType<CameraStateScriptedBenchAssassination>(AcierCameraController.Instance.CurrentState);
        }
    }
}
