using System;
using AcierProtocol;
using Database;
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
    /// it decreases back, turn after turn, until the player is anonymous again. A guard that sees the player becomes
    /// aware of it and raises it; the disguise distracts the guards.
    /// </summary>
    public sealed class StealthTests : IDisposable
    {
        readonly PlayerCharacter m_player;

        public StealthTests()
        {
            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            // the entities other tests left
            EntityManager.Instance.UnregisterEntities();
            LogicMain.InitPlayer(new GameObject("Player"));
            m_player = LogicMain.PlayerEntity;
            LogicMain.UpdateFrame(0f);
        }

        public void Dispose()
        {
            EntityManager.Instance.UnregisterEntities();
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        PlayerAlertLevel AlertLevel
        {
            // The cast throws InvalidCastException if the player's alert level is of another type.
            get { return (PlayerAlertLevel)m_player.AlertLevel; }
        }

        /// <summary>
        /// Each turn advances the player loop and the logic by one TurnDuration, in that order.
        /// </summary>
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
            // No notoriety was registered, so after three turns the state is still the starting
            // one.
            Turns(3);
            Assert.Equal(EStateType.CharacterAlertLevel_Anonymous, AlertLevel.CurrentStateType);

            AlertLevel.RegisterIncreaseToNotoriety(10f);
            // The state is only checked after turns, since the state machine takes the change as
            // it updates.
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Alerted, AlertLevel.CurrentStateType);

            // MAX_VALUE fills the notoriety whatever it held before.
            AlertLevel.RegisterIncreaseToNotoriety(NotorietyRatio.MAX_VALUE);
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Exposed, AlertLevel.CurrentStateType);
        }

        [Fact]
        public void AnAlertedPlayerTakesNoDamageFromItsNotoriety()
        {
            AlertLevel.RegisterIncreaseToNotoriety(10f);
            Turns(5);
            Assert.Equal(EStateType.CharacterAlertLevel_Alerted, AlertLevel.CurrentStateType);
            // Five turns alerted deal no damage at all.
            Assert.Equal(0u, m_player.Damageable.m_damageTaken);
        }

        [Fact]
        public void TheNotorietyOfAnInconspicuousPlayerDecreasesBackToAnonymous()
        {
            // A small increase of 3 still alerts the player. The 40 turns that follow are the
            // bound for it to decay back.
            AlertLevel.RegisterIncreaseToNotoriety(3f);
            Turns(2);
            Assert.Equal(EStateType.CharacterAlertLevel_Alerted, AlertLevel.CurrentStateType);

            // This fails if the decay needs more than 40 turns.
            Turns(40);
            Assert.Equal(EStateType.CharacterAlertLevel_Anonymous, AlertLevel.CurrentStateType);
        }

        /// <summary>
        /// The shipped mission's guard ("Salviati Guard") at the origin looking along +z, the player where given. Its
        /// definition is the shipped game database's: it sees 2 m all around (close), 10 m within 60 degrees of its
        /// forward (normal) and 20 m within 30 degrees (extended).
        /// </summary>
        EnemyCharacter GuardWithPlayerAt(Vector3 _playerPosition)
        {
            // Loads the shipped database, in which the guard's definition is looked up by this
            // GameID.
            SantaCroce.CreateGameDB();
            var definition = NpcData.Instance.GetDefinition(new GameID("c7b41f08-9e2d-4a6b-b3c5-0f8e1d2a3b11"));
            var guard = (EnemyCharacter)LevelDesignEntities.CreateLivingEntity(definition);
            m_player.Position = _playerPosition;
            // A zero-length update registers the new guard and the player's position before any
            // turn runs.
            LogicMain.UpdateFrame(0f);
            return guard;
        }

        [Fact]
        public void AGuardThatSeesThePlayerBecomesAwareOfItTurnAfterTurnAndAlertsIt()
        {
            // far ahead (extended range): it only suspects the inconspicuous player, who stays anonymous
            EnemyCharacter guard = GuardWithPlayerAt(new Vector3(0f, 0f, 15f));
            Turns(5);
            Assert.Equal(EStateType.CharacterAwareness_Low, guard.Awareness.CurrentStateType);
            Assert.Equal(EStateType.CharacterAlertLevel_Anonymous, AlertLevel.CurrentStateType);

            // nearer, in its normal range: it sees the player exposed, who is alerted
            m_player.Position = new Vector3(1f, 0f, 6f);
            Turns(3);
            Assert.Equal(EStateType.CharacterAwareness_High, guard.Awareness.CurrentStateType);
            Assert.Equal(EStateType.CharacterAlertLevel_Alerted, AlertLevel.CurrentStateType);

            // beside it (close range, even behind): it is alarmed and chases the player, who is exposed
            m_player.Position = new Vector3(0f, 0f, -1.5f);
            Turns(3);
            Assert.Equal(EStateType.CharacterAwareness_Alarmed, guard.Awareness.CurrentStateType);
            Assert.Equal(EStateType.CharacterAlertLevel_Exposed, AlertLevel.CurrentStateType);
        }

        [Fact]
        public void AGuardDoesNotSeeThePlayerBehindItOutOfItsAngleOrBeyondItsRange()
        {
            EnemyCharacter guard = GuardWithPlayerAt(new Vector3(0f, 0f, -5f));
            // (0, 0, -5) is 5 m behind, beyond the 2 m close range and outside the angle. (8, 0,
            // 3) is ≈ 8.5 m away but ≈ 69° off forward, beyond 60°. (0, 0, 25) is ahead but past
            // the 20 m extended range.
            foreach (Vector3 position in new[] { new Vector3(0f, 0f, -5f), new Vector3(8f, 0f, 3f), new Vector3(0f, 0f, 25f) })
            {
                m_player.Position = position;
                Turns(5);
                Assert.Equal(EStateType.CharacterAwareness_Unaware, guard.Awareness.CurrentStateType);
            }
            // None of the three positions raised the notoriety.
            Assert.Equal(EStateType.CharacterAlertLevel_Anonymous, AlertLevel.CurrentStateType);
        }

        [Fact]
        public void TheDisguiseDistractsTheGuardsTurnAfterTurnUntilItIsDropped()
        {
            PlayerDisguise disguise = m_player.AssassinCharacterStateMachines.PlayerDisguise;
            // ChangeState reports whether the transition was taken; a refused one fails here.
            Assert.True(disguise.ChangeState(PlayerDisguise.Disguised));
            Turns(10);
            float progress = m_player.DistractionProgress;
            Assert.True(progress > 0f);

            Assert.True(disguise.ChangeState(EStateType.PlayerDisguise_Undisguised));
            Turns(5);
            // Once undisguised, the progress is kept as it was, neither reset nor increased, and
            // the mesh set is back to 0.
            Assert.Equal(progress, m_player.DistractionProgress);
            Assert.Equal(0, m_player.CharacterMeshSet);
        }
    }
}
