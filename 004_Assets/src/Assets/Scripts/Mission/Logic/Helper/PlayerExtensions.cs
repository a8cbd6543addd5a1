using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.StateMachines.PlayerMain.ClimbingRooftopStateMachine;
using Assets.Scripts.Mission.Logic.StateMachines.PlayerProfile;
using Assets.Scripts.Mission.Logic.StateMachines.PlayerProfile.BuildingIdentificationSubProfile;
using Assets.Scripts.Mission.Logic.Teams;
using Assets.Scripts.Mission.Utilities.CameraControl;
using PlayerTransition = Assets.Scripts.Mission.Logic.Components.Transition;
using AcierProtocol;
using C.Acier.Core;
using Assets.Scripts.Mission.Logic.Base.ActionConditions;
using Assets.Scripts.Mission.Logic.Base.ActionConditions.Concrete;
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
