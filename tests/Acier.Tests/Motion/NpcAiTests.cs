using AcierProtocol;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Motion
{
    /// <summary>
    /// The NPCs of the shipped mission run their behaviour trees: the patrolling guard keeps to its patrol, chases
    /// the player it detects and gives up when it lost him; a civilian flees from him.
    /// </summary>
    public sealed class NpcAiTests : ShippedMission
    {
        static void ExposePlayerAt(Vector3 _position)
        {
            LogicMain.Player.transform.position = _position;
            ((PlayerAlertLevel)LogicMain.PlayerEntity.AlertLevel).RegisterIncreaseToNotoriety(NotorietyRatio.MAX_VALUE);
        }

        [Fact]
        public void TheGuardPatrolsChasesTheExposedPlayerAndGivesUp()
        {
            NpcCharacter guard = (NpcCharacter)Npc("Guard_01");
            Patrol patrol = PatrolManager.GetPatrolOf(guard.Id);
            Assert.NotNull(patrol);

            // it keeps to its patrol, which walks the route
            Seconds(8.0f);
            // Within 1 m of the patrol's position.
            Assert.True(Vector3.Distance(patrol.Position, guard.Position) < 1.0f, "guard at " + guard.Position + ", patrol at " + patrol.Position);

            // the exposed player in its range: it runs after him
            Vector3 player = guard.Position + new Vector3(-12.0f, 0.0f, -12.0f);
            ExposePlayerAt(player);
            float before = Vector3.Distance(player, guard.Position);
            Seconds(2.0f);
            Assert.True(guard.ChaseTimer.IsRunning);
            // In two seconds the guard must close more than 5 m of that distance.
            Assert.True(Vector3.Distance(player, guard.Position) < before - 5.0f, "guard at " + guard.Position);

            // the player gone far away: the guard goes to where it saw him last, gives up and returns to its patrol
            LogicMain.Player.transform.position = new Vector3(12.5f, 0.0f, -40.0f);
            // One second beyond the lost-target chase duration, so the chase timer must have
            // stopped.
            Seconds(LogicConstantsChase + 1.0f);
            Assert.False(guard.ChaseTimer.IsRunning);
            Seconds(15.0f);
            // This allows 4 m, looser than the 1 m above, for a guard still rejoining its patrol.
            Assert.True(Vector3.Distance(patrol.Position, guard.Position) < 4.0f, "guard at " + guard.Position + ", patrol at " + patrol.Position);
        }

        const float LogicConstantsChase = Assets.Scripts.Mission.AI.Actions.ChaseActions.LostTargetChaseDuration;

        [Fact]
        public void TheStandingGuardSeesThePlayerInFrontOfItAndTheHudIsToldHeIsExposedAndChased()
        {
            ILogicInterface logic = UiMain.Instance.LogicInterface;
            Assert.Equal(EAlertLevel.Anonymous, logic.PlayerAlertLevel);

            // 4 m in front of Guard_02, who stands watching the square: it sees him, runs to him and is alarmed
            LogicMain.Player.transform.position = new Vector3(53.0f, 2.5f, 6.0f);
            Seconds(3.0f);
            Assert.Equal(EStateType.CharacterAwareness_Alarmed, ((NpcCharacter)Npc("Guard_02")).Awareness.CurrentStateType);
            Assert.Equal(EAlertLevel.Exposed, logic.PlayerAlertLevel);
            // The HUD gets the notoriety as an int, here the full MAX_VALUE.
            Assert.Equal((int)NotorietyRatio.MAX_VALUE, logic.PlayerNotoriety);
            Assert.True(logic.IsPlayerBeingChased);
        }

        [Fact]
        public void ACivilianFleesFromTheExposedPlayer()
        {
            GameEntity courier = Npc("Courier");
            Vector3 start = courier.Position;
            Seconds(2.0f);
            // Exact equality: before the player is exposed, the courier does not move at all.
            Assert.Equal(start, courier.Position);

            // The player is 3 m on the courier's +x side. Fleeing past start.x - 3 means it ends
            // more than 6 m from him.
            ExposePlayerAt(start + new Vector3(3.0f, 0.0f, 0.0f));
            Seconds(2.0f);
            Assert.True(courier.Position.x < start.x - 3.0f, "courier at " + courier.Position);
        }
    }
}
