using Assets.Scripts.Mission.Logic.StateMachines;
using Service_PlayerStateMachine;
using UnityEngine;

public class CameraStateScriptedBenchAssassination : CameraStateScripted
{    
}
