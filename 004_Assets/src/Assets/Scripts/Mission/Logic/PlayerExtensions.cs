/*
 * Provides extension methods on PlayerCharacter for updating vision and for dying. The static
 * imports bring in members of PlayerMain and its rooftop-climbing state machine.
 */
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using static Assets.Scripts.Mission.Logic.StateMachines.PlayerMain.ClimbingRooftopStateMachine;
using AcierProtocol;
using static Assets.Scripts.Mission.Logic.StateMachines.PlayerMain;

namespace Assets.Scripts.Mission.Logic
{
    public static class PlayerExtensions
    {
        public static void UpdateVision(this PlayerCharacter _entity)
        {
        }

        public static void Die(this PlayerCharacter _entity)
        {
        }
    }
}
