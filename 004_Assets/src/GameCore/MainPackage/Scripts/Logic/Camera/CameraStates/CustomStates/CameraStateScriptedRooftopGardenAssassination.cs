using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;

public class CameraStateScriptedRooftopGardenAssassination : CameraStateScripted
{    
}
