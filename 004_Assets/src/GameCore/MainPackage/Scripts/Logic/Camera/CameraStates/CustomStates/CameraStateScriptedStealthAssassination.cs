using UnityEngine;

public class CameraStateScriptedStealthAssassination : CameraStateScripted
{    
}
