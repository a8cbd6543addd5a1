using UnityEngine;

public class CameraStateScriptedHaystackAssassination : CameraStateScripted
{    
}
