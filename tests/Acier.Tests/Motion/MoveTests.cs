/*
 * Checks three paths by which player motion starts in the mission that ShippedMission(10) sets up.
 * Each test gets the player from LogicMain and its base-layer task manager from its
 * AnimationController. In the first, a tap on the ground starts an AnimationTaskPlayerMoveTo with
 * the locomotion animation, and the task runs the player to the tapped point. In the second, a
 * swipe leaves both the task and the position unchanged. In the third, an AiMotionComponent's
 * velocity comes out on the Messenger as one IntentPlayerMove.
 */
using System.Collections.Generic;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Motion;
using SolraDor.Messenger;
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
            // The spawn position is asserted first because the target is an offset from it: (12.5,
            // 0, -40) + (6, 0, 4) gives (18.5, 0, -36).
            Assert.Equal(new Vector3(12.5f, 0.0f, -40.0f), player.transform.position);
            AnimationTaskManager tasks = player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            Vector3 target = player.transform.position + new Vector3(6.0f, 0.0f, 4.0f);

            Touch(target, PlayerLoop.FrameStep);
            // The task must be current after a single frame step following the touch, before the
            // player has moved far.
            Assert.IsType<AnimationTaskPlayerMoveTo>(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.True(player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(AnimationTaskPlayerMoveTo.LocomotionAnimName));

            // The target is sqrt(36 + 16), about 7.2 units away, and the run must finish within
            // 120 frames; the distance check below allows 0.05 units instead of exact equality.
            PlayerLoop.RunFrames(120);
            Assert.True(Vector3.Distance(target, player.transform.position) < 0.05f, "player at " + player.transform.position);
            // Arrival leaves no current task, so the move task ends on its own rather than idling.
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
        }

        [Fact]
        public void AQuickSwipeIsADragAndNoTap()
        {
            GameObject player = LogicMain.Player;
            AnimationTaskManager tasks = player.GetComponent<AnimationController>().AnimationTasks(AnimationTaskManager.ELayer.Base);
            // Both points lie 4 units ahead of the player and 10 units apart in x; they are
            // projected through the main camera so the finger travels the screen distance of those
            // 10 units.
            Vector2 from = Camera.main.WorldToScreenPoint(player.transform.position + new Vector3(-4.0f, 0.0f, 4.0f));
            Vector2 to = Camera.main.WorldToScreenPoint(player.transform.position + new Vector3(6.0f, 0.0f, 4.0f));

            // Began, Moved and Ended each get their own frame, so the handler sees the finger move
            // before it lifts; tapCount stays 1 throughout, so only the movement tells this apart
            // from a tap.
            Input.SetTouches(new Touch { fingerId = 0, position = from, phase = TouchPhase.Began, tapCount = 1 });
            PlayerLoop.RunFrame(PlayerLoop.FrameStep);
            Input.SetTouches(new Touch { fingerId = 0, position = to, phase = TouchPhase.Moved, tapCount = 1 });
            PlayerLoop.RunFrame(PlayerLoop.FrameStep);
            Input.SetTouches(new Touch { fingerId = 0, position = to, phase = TouchPhase.Ended, tapCount = 1 });
            PlayerLoop.RunFrame(PlayerLoop.FrameStep);

            // No task and an unchanged spawn position mean the release at `to` was not taken as a
            // tap there.
            Assert.Null(tasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.Equal(new Vector3(12.5f, 0.0f, -40.0f), player.transform.position);
        }

        [Fact]
        public void TheGamepadsVelocityIsSentAsAMoveIntent()
        {
            var moves = new List<IntentPlayerMove>();
            // The method group is stored once so the same delegate can be passed to both
            // AddListener and RemoveListener.
            Messenger.EventCallback<IntentPlayerMove> onMove = moves.Add;
            Messenger.Instance.AddListener(onMove);
            LogicMain.Player.AddComponent<AiMotionComponent>().TotalVelocity = new Vector3(3.0f, 0.0f, 0.0f);

            PlayerLoop.RunFrame(PlayerLoop.FrameStep);
            Messenger.Instance.RemoveListener(onMove);

            // One frame with the component set must send exactly one intent.
            Assert.Single(moves);
            // The speed factor equals 3, the length of (3, 0, 0); the velocity itself is checked
            // only for pointing along positive x.
            Assert.Equal(3.0f, moves[0].SpeedFactor);
            Assert.True(moves[0].Velocity.x > 0.0f, "velocity " + moves[0].Velocity);
        }
    }
}
