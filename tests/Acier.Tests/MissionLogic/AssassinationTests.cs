using System;
using AcierProtocol;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using SolraDor.Acier;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The kill from a hideout, as the bench's interpreter asks it of the player: a player hidden on the bench
    /// assassinates the enemy, who dies; a player who does not hide there cannot.
    /// </summary>
    public sealed class AssassinationTests : IDisposable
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

        readonly PlayerCharacter m_player;
        readonly EnemyCharacter m_enemy;
        readonly Bench m_bench;

        public AssassinationTests()
        {
            PlayerLoop.Reset();
            // Frame exceptions reach the test. Dispose turns this back off for the other tests.
            PlayerLoop.RethrowExceptions = true;
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            // the entities other tests left
            EntityManager.Instance.UnregisterEntities();
            LogicMain.InitPlayer(new GameObject("Player"));
            m_player = LogicMain.PlayerEntity;
            m_enemy = (EnemyCharacter)LevelDesignEntities.CreateLivingEntity(new NpcData.NpcDefinition { Category = ENpcCategory.Enemy_ENpcCategory });
            // With health at 100, a refused kill can be checked as leaving it there.
            m_enemy.Health = 100f;
            m_bench = new Bench();
            EntityManager.Instance.AddEntity(m_bench);
            // A zero-length frame takes in the new entities before any test acts.
            LogicMain.UpdateFrame(0f);
        }

        public void Dispose()
        {
            EntityManager.Instance.UnregisterEntities();
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        void HideOnTheBench()
        {
            // the player's actor hides, as its motion has it when the player hides
            m_player.ActorController.EnterNextState(PlayerHide.s_cState.m_aBehaviours[0]);
            // The hideout must be this bench: while the player is hidden on it, the haystack's
            // kill is refused.
            m_player.HiddenInEntityId = m_bench.Id;
            Assert.True(m_player.StateMachinePlayerMain.ChangeState(EStateType.PlayerMain_HidingInObject));
        }

        [Fact]
        public void APlayerHiddenOnTheBenchAssassinatesTheEnemy()
        {
            HideOnTheBench();

            Assert.True(new BenchKill().Kill(m_enemy.Id));

            Assert.True(m_enemy.IsDead);
            Assert.Equal(0f, m_enemy.Health);
            Assert.Equal(EStateType.PlayerMain_AssassinationStealth, m_player.StateMachinePlayerMain.CurrentStateType);
            Assert.True(m_player.KillFromBench.IsIdling);
        }

        [Fact]
        public void TheKillIsRefusedOutsideTheHideoutAndFromAnotherHideout()
        {
            // Not hidden at all, so the kill is refused.
            Assert.False(new BenchKill().Kill(m_enemy.Id));
            Assert.False(m_enemy.IsDead);

            HideOnTheBench();
            // Hidden on the bench, a different hideout's kill is refused.
            Assert.False(m_player.KillFromHaystack.Kill(m_enemy.Id));

            Assert.False(m_enemy.IsDead);
            Assert.Equal(100f, m_enemy.Health);
        }
    }
}
