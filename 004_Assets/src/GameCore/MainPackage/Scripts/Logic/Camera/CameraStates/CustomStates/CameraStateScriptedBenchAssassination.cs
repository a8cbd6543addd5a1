using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;

public class CameraStateScriptedBenchAssassination : CameraStateScripted
{    
}
