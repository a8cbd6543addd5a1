/*
 * Drives the shipped mission with taps and fixed frame steps and checks parkour on named
 * OffMeshLink nodes, together with the camera state that goes with it. Each test reads the
 * player's base-layer animation task manager. A tap on a link's start must start a task of the
 * expected kind. Running frames for the animator state length plus half a second must then leave
 * the player within 0.05 m of the link's end with no task left. CrossLink packs that tap-and-run
 * sequence so several links can be checked in one test.
 */
using System.Linq;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Motion
{
    /// <summary>
    /// Parkour and the camera in the shipped mission: a tap on a link of the mission's "OffMeshLinks" node takes the
    /// player from the link's start to its end (climbing up, jumping down or passing over, as the link's rise says), and the mission camera's state follows the
    /// player's action (climbing, hiding, assassinating, else roaming).
    /// </summary>
    public sealed class ClimbTests : ShippedMission
    {
        /// <summary>
        /// The camera must be roaming before the tap, so the later switch to the climb state and
        /// back shows the climb itself caused both changes.
        /// </summary>
        [Fact]
        public void ATapOnTheClimbingLinkClimbsThePlayerToItsEndWithTheClimbCamera()
        {
            GameObject player = LogicMain.Player;
            // Single throws when no link, or more than one, has this name, so a renamed or
            // duplicated link in the scene fails the test here. The true argument includes
            // inactive children.
            OffMeshLink link = SceneLoader.Instance.Root.GetComponentsInChildren<OffMeshLink>(true).Single(_link => _link.name == "Climb_CloisterWall");
            AnimationTaskManager tasks = player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            Assert.IsType<CameraStateRoaming>(AcierCameraController.Instance.CurrentState);

            // One frame with the finger down and one with it up, 0.1 s each, at the screen point
            // of the link's start.
            Touch(link.startTransform.position, 0.1f);
            Assert.IsType<AnimationTaskClimb>(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.True(player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(AnimationTaskClimb.ClimbAnimName));
            Assert.IsType<CameraStateClimb>(AcierCameraController.Instance.CurrentState);

            // Seconds runs 0.1 s frames until their sum reaches the span, so the extra half second
            // gives about five frames of margin for the task to finish and release the player.
            Seconds(Animator.StateLength + 0.5f);
            // The position is put into the message so a miss shows where the player stopped.
            Assert.True(Vector3.Distance(link.endTransform.position, player.transform.position) < 0.05f, "player at " + player.transform.position);
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.IsType<CameraStateRoaming>(AcierCameraController.Instance.CurrentState);
        }

        /// <summary> Taps on the start of the link and runs the task it starts to its end. </summary>
        static AnimationTaskBase CrossLink(OffMeshLink _link)
        {
            AnimationTaskManager tasks = LogicMain.Player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            Touch(_link.startTransform.position, 0.1f);
            // The task is read right after the tap because once the run below ends, the manager
            // holds no task and the kind could no longer be checked.
            AnimationTaskBase task = tasks.CurrentTask(AnimationTaskManager.ELayer.Base);
            Seconds(Animator.StateLength + 0.5f);
            Assert.True(Vector3.Distance(_link.endTransform.position, LogicMain.Player.transform.position) < 0.05f, "player at " + LogicMain.Player.transform.position);
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            return task;
        }

        /// <summary>
        /// The link's rise decides the task kind: the roof link drops, and the bench link is level.
        /// </summary>
        [Fact]
        public void ALinksDropIsJumpedDownAndALevelLinkPassedOver()
        {
            OffMeshLink[] links = SceneLoader.Instance.Root.GetComponentsInChildren<OffMeshLink>(true);
            OffMeshLink jumpDown = links.Single(_link => _link.name == "JumpDown_CloisterRoof");
            OffMeshLink passOver = links.Single(_link => _link.name == "PassOver_CloisterBench");

            // The player is placed a metre short of the link's start along x before each crossing,
            // so every crossing begins from a known spot near its link.
            LogicMain.Player.transform.position = jumpDown.startTransform.position + new Vector3(-1.0f, 0.0f, 0.0f);
            AnimationTaskJumpDown jump = Assert.IsType<AnimationTaskJumpDown>(CrossLink(jumpDown));
            // The jump's height is compared to three decimal places, so 6.0 passes for any height
            // that rounds to 6.000.
            Assert.Equal(6.0f, jump.Height, 3);

            LogicMain.Player.transform.position = passOver.startTransform.position + new Vector3(-1.0f, 0.0f, 0.0f);
            Assert.IsType<AnimationTaskRunPassOver>(CrossLink(passOver));
        }

        [Fact]
        public void TheCameraTakesTheBenchStatesWhileThePlayerHidesAndKillsFromABench()
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            EnemyCharacter guard = (EnemyCharacter)Npc("Guard_02");
            // The bench is added to the entity manager so its Id is a valid value for
            // HiddenInEntityId.
            Bench bench = new Bench();
            EntityManager.Instance.AddEntity(bench);
            LogicMain.Player.transform.position = guard.Position + new Vector3(-2.0f, 0.0f, 0.0f);
            // The hide behaviour is entered, and the hiding entity is set, before the state change
            // is asked for, and ChangeState must return true. The camera is checked only after
            // that change.
            player.ActorController.EnterNextState(PlayerHide.s_cState.m_aBehaviours[0]);
            player.HiddenInEntityId = bench.Id;

            Assert.True(player.StateMachinePlayerMain.ChangeState(EStateType.PlayerMain_HidingInObject));
            Assert.IsType<CameraStateBench>(AcierCameraController.Instance.CurrentState);

            // Kill forwards the guard's Id to the interpreter's hotspot kill. The camera must move
            // from the bench state to the scripted bench assassination state at once, with no
            // frame run in between.
            Assert.True(new BenchKill().Kill(guard.Id));
            Assert.IsType<CameraStateScriptedBenchAssassination>(AcierCameraController.Instance.CurrentState);
        }
    }
}
