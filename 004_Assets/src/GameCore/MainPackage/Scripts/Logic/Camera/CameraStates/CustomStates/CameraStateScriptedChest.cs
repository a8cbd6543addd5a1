using UnityEngine;

public class CameraStateScriptedChest : CameraStateScripted
{    
}
