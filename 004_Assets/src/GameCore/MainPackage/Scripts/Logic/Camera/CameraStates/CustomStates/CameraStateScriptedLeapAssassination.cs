using UnityEngine;

public class CameraStateScriptedLeapAssassination : CameraStateScripted
{    
}
