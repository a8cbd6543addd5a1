using Service_PlayerStateMachine;
using UnityEngine;

public class CameraStateScriptedStealthAssassination : CameraStateScripted
{    
}
