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
    /// The kill from a bench in the shipped mission, as the bench's interpreter asks it: the assassin plays the bench
    /// kill towards its target, the target its reaction, and the target ends dead.
    /// </summary>
    public sealed class AssassinationMotionTests : IDisposable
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

        public AssassinationMotionTests()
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

        [Fact]
        public void TheBenchKillPlaysTheAssassinsAndTheTargetsTasksAndTheTargetDies()
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            EnemyCharacter guard = (EnemyCharacter)SceneLoader.Instance.Root.GetComponentsInChildren<MissionNpcSpawn>(true).Single(_spawn => _spawn.name == "Guard_02").GameEntity;
            Bench bench = new Bench();
            EntityManager.Instance.AddEntity(bench);

            // the player sits on a bench 2 m to the guard's left
            LogicMain.Player.transform.position = guard.Position + new Vector3(-2.0f, 0.0f, 0.0f);
            LogicMain.Player.transform.rotation = Quaternion.identity;
            player.ActorController.EnterNextState(PlayerHide.s_cState.m_aBehaviours[0]);
            player.HiddenInEntityId = bench.Id;
            Assert.True(player.StateMachinePlayerMain.ChangeState(EStateType.PlayerMain_HidingInObject));

            Assert.True(new BenchKill().Kill(guard.Id));
            AnimationTaskManager playerTasks = player.GameAnimator.AnimationTasks(AnimationTaskManager.ELayer.Base);
            AnimationTaskManager guardTasks = guard.GameAnimator.AnimationTasks(AnimationTaskManager.ELayer.Base);
            Assert.IsType<AnimationTaskBenchKillInstigator>(playerTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.IsType<AnimationTaskBenchKillTarget>(guardTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.True(LogicMain.Player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("BenchKill_R"));

            Seconds(Animator.StateLength + 0.5f);
            Assert.Null(playerTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.Null(guardTasks.CurrentTask(AnimationTaskManager.ELayer.Base));
            Assert.Equal(AnimationTaskBenchKillInstigator.StrikeDistance, Vector3.Distance(guard.Position, player.Position), 3);
            Assert.True(guard.GameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(AnimationTaskBenchKillTarget.DeathAnimName));
            Assert.True(guard.IsDead);
        }
    }
}
