using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Service_PlayerStateMachine;
using UnityEngine;

public class CameraStateScriptedRooftopGardenAssassination : CameraStateScripted
{    
}
