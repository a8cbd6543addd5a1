using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Motion
{
    /// <summary>
    /// The player moves in the shipped mission: standing at the mission's player spawn, a touch on the ground goes
    /// through the input handler and the move interpreter to the player's move task, which runs the character to the
    /// tapped point.
    /// </summary>
    public sealed class MoveTests : ShippedMission
    {
        public MoveTests() : base(10)
        {
        }

        [Fact]
        public void ATapOnTheGroundRunsThePlayerToTheTappedPoint()
        {
            GameObject player = LogicMain.Player;
            // Exact equality means no frame before the test moved the player off the spawn.
            Assert.Equal(new Vector3(12.5f, 0.0f, -40.0f), player.transform.position);
            AnimationTaskManager tasks = player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            // 6 m along x and 4 m along z puts the target √52 ≈ 7.2 m away.
            Vector3 target = player.transform.position + new Vector3(6.0f, 0.0f, 4.0f);

            Touch(target, PlayerLoop.FrameStep);
            Assert.IsType<AnimationTaskPlayerMoveTo>(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.True(player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(AnimationTaskPlayerMoveTo.LocomotionAnimName));

            // The run and its task must both end within 120 frames.
            PlayerLoop.RunFrames(120);
            Assert.True(Vector3.Distance(target, player.transform.position) < 0.05f, "player at " + player.transform.position);
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
        }
    }
}
