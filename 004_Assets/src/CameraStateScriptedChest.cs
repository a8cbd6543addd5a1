using UnityEngine;

/// <summary>
/// Scripted camera state that overrides only FindTarget from its base.
/// </summary>
public class CameraStateScriptedChest : CameraStateScripted
{    
    /// <summary>
    /// The camera frames the chest being opened, which CameraStateHelper tracks.
    /// </summary>
    protected override GameObject FindTarget()
    {
        return CameraStateHelper.AssassinationTarget;
    }
}
