using UnityEngine;

/// <summary>
/// Scripted camera state that overrides only FindTarget from its base.
/// </summary>
public class CameraStateScriptedHaystackAssassination : CameraStateScripted
{    
    /// <summary>
    /// The camera frames the assassination target, which CameraStateHelper tracks.
    /// </summary>
    protected override GameObject FindTarget()
    {
        return CameraStateHelper.AssassinationTarget;
    }
}
