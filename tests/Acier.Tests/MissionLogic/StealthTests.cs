using System;
using AcierProtocol;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The player's notoriety: a registered increase alerts the player, and while the player is inconspicuous
    /// it decreases back, turn after turn, until the player is anonymous again. An enemy's awareness of the player
    /// raises it; the disguise distracts the guards.
    /// </summary>
    public sealed class StealthTests : IDisposable
    {
        readonly PlayerCharacter m_player;
        readonly EnemyCharacter m_enemy;

        public StealthTests()
        {
            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            // the entities other tests left
            EntityManager.Instance.UnregisterEntities();
            LogicMain.InitPlayer(new GameObject("Player"));
            m_player = (PlayerCharacter)LogicMain.PlayerEntity;
            m_enemy = (EnemyCharacter)LevelDesignEntities.CreateLivingEntity(new NpcData.NpcDefinition { Category = ENpcCategory.Enemy_ENpcCategory });
            LogicMain.UpdateFrame(0f);
        }

        public void Dispose()
        {
            // the awareness states the enemy told and nobody read
            foreach (EStateType awarenessState in EnemyCharacter.s_cSuspiciousStates)
            {
                SolraDor.Messenger.EventManager.Broadcaster.GetMessage(awarenessState);
            }
            EntityManager.Instance.UnregisterEntities();
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        PlayerAlertLevel AlertLevel
        {
            get { return (PlayerAlertLevel)m_player.AlertLevel; }
        }

        void Turns(int _turns)
        {
            for (int i = 0; i < _turns; i++)
            {
                PlayerLoop.RunFrame(LogicMain.TurnDuration);
                LogicMain.UpdateFrame(LogicMain.TurnDuration);
            }
        }

        [Fact]
        public void AnIncreaseOfNotorietyAlertsThePlayerAndTheFullNotorietyExposesIt()
        {
            Turns(3);
            Assert.Equal(EStateType.CharacterAlertLevel_Anonymous, AlertLevel.CurrentStateType);

            AlertLevel.RegisterIncreaseToNotoriety(10f);
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Alerted, AlertLevel.CurrentStateType);

            AlertLevel.RegisterIncreaseToNotoriety(NotorietyRatio.MAX_VALUE);
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Exposed, AlertLevel.CurrentStateType);
        }

        [Fact]
        public void TheNotorietyOfAnInconspicuousPlayerDecreasesBackToAnonymous()
        {
            AlertLevel.RegisterIncreaseToNotoriety(3f);
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Alerted, AlertLevel.CurrentStateType);

            Turns(40);
            Assert.Equal(EStateType.CharacterAlertLevel_Anonymous, AlertLevel.CurrentStateType);
        }

        [Fact]
        public void AnEnemyAwareOfTheExposedPlayerAlertsItAndAnAlarmedOneExposesIt()
        {
            Assert.True(m_enemy.Awareness.ChangeState(EStateType.CharacterAwareness_High));
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Alerted, AlertLevel.CurrentStateType);

            Assert.True(m_enemy.Awareness.ChangeState(EStateType.CharacterAwareness_Alarmed));
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Exposed, AlertLevel.CurrentStateType);
        }

        [Fact]
        public void AnEnemyThatOnlySuspectsTheInconspicuousPlayerDoesNotAlertIt()
        {
            Assert.True(m_enemy.Awareness.ChangeState(EStateType.CharacterAwareness_Low));
            Turns(5);
            Assert.Equal(EStateType.CharacterAlertLevel_Anonymous, AlertLevel.CurrentStateType);
        }

        [Fact]
        public void TheDisguiseDistractsTheGuardsTurnAfterTurnUntilItIsDropped()
        {
            PlayerDisguise disguise = m_player.AssassinCharacterStateMachines.PlayerDisguise;
            Assert.True(disguise.ChangeState(PlayerDisguise.Disguised));
            Turns(10);
            float progress = m_player.DistractionProgress;
            Assert.True(progress > 0f);

            Assert.True(disguise.ChangeState(EStateType.PlayerDisguise_Undisguised));
            Turns(5);
            Assert.Equal(progress, m_player.DistractionProgress);
            Assert.Equal(0, m_player.CharacterMeshSet);
        }
    }
}
