using Service_PlayerStateMachine;
using UnityEngine;

public class CameraStateScriptedLeapAssassination : CameraStateScripted
{    
}
