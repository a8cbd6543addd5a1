using Service_PlayerStateMachine;
using UnityEngine;

public class CameraStateScriptedHaystackAssassination : CameraStateScripted
{    
}
