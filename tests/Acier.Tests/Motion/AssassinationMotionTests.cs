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
    /// The kill from a bench in the shipped mission, as the bench's interpreter asks it: the assassin plays the bench
    /// kill towards its target, the target its reaction, and the target ends dead; played by taps, from the bench the
    /// player was led to.
    /// </summary>
    public sealed class AssassinationMotionTests : ShippedMission
    {
        [Fact]
        public void TheBenchKillPlaysTheAssassinsAndTheTargetsTasksAndTheTargetDies()
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            EnemyCharacter guard = (EnemyCharacter)Npc("Guard_02");
            // A new bench entity is registered for the test. The player is tied to it through
            // HiddenInEntityId, not to a bench of the mission.
            Bench bench = new Bench();
            EntityManager.Instance.AddEntity(bench);

            // the player sits on a bench 2 m to the guard's left
            LogicMain.Player.transform.position = guard.Position + new Vector3(-2.0f, 0.0f, 0.0f);
            LogicMain.Player.transform.rotation = Quaternion.identity;
            // The hide behaviour and the hidden entity are set before the main state changes to
            // HidingInObject. That change is asserted to be accepted.
            player.ActorController.EnterNextState(PlayerHide.s_cState.m_aBehaviours[0]);
            player.HiddenInEntityId = bench.Id;
            Assert.True(player.StateMachinePlayerMain.ChangeState(EStateType.PlayerMain_HidingInObject));

            Assert.True(new BenchKill().Kill(guard.Id));
            AnimationTaskManager playerTasks = player.GameAnimator.AnimationTasks(AnimationTaskManager.ELayer.Base);
            AnimationTaskManager guardTasks = guard.GameAnimator.AnimationTasks(AnimationTaskManager.ELayer.Base);
            Assert.IsType<AnimationTaskBenchKillInstigator>(playerTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.IsType<AnimationTaskBenchKillTarget>(guardTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.True(LogicMain.Player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("BenchKill_R"));

            // Half a second beyond the animation's length lets both tasks finish.
            Seconds(Animator.StateLength + 0.5f);
            Assert.Null(playerTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.Null(guardTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            // The player ends StrikeDistance from the guard, to three decimals, after starting 2 m
            // away.
            Assert.Equal(AnimationTaskBenchKillInstigator.StrikeDistance, Vector3.Distance(guard.Position, player.Position), 3);
            Assert.True(guard.GameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(AnimationTaskBenchKillTarget.DeathAnimName));
            Assert.True(guard.IsDead);
        }

        [Fact]
        public void ATapOnTheBenchHidesThePlayerOnItAndATapOnTheTargetBesideItKillsTheTargetFromTheBench()
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            GameEntity salviati = Npc("Target_Salviati");
            Vector3 bench = SceneLoader.Instance.Root.transform.Find("Hotspots/Benches/Bench_Basilica").position;
            // the player stands on the basilica steps, at the top of their climb, when the README's walk brings him
            // there: the patrolling guard has left them for the far side of the basilica and does not see him
            Seconds(42.0f);
            LogicMain.Player.transform.position = new Vector3(44.0f, 2.5f, 7.0f);

            // Each tap lasts 0.1 s.
            Touch(bench, 0.1f);
            Assert.Equal(EStateType.PlayerMain_HidingInObject, player.StateMachinePlayerMain.CurrentStateType);
            // Five seconds for the player to reach the bench and sit within 0.1 m of it.
            Seconds(5.0f);
            Assert.True(Vector3.Distance(bench, player.Position) < 0.1f);

            Touch(salviati.Position, 0.1f);
            Assert.True(((ICheckedGameEntity)salviati).IsDead);
            Assert.Equal(EStateType.PlayerMain_AssassinationStealth, player.StateMachinePlayerMain.CurrentStateType);
        }
    }
}
