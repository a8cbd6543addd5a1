using UnityEngine;

public class CameraStateScriptedAirAssassination : CameraStateScripted
{    
}
