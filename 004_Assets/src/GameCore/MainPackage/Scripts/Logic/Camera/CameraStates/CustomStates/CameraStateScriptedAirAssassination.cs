using Assets.Scripts.Mission.Logic.Entities.Actors;
using Assets.Scripts.Mission.Logic.Entities.Components;
using Service_PlayerStateMachine;
using UnityEngine;

public class CameraStateScriptedAirAssassination : CameraStateScripted
{    
}
