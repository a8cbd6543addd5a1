using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

/// <summary>
/// Scripted camera state that overrides only FindTarget from its base.
/// </summary>
public class CameraStateKill : CameraStateScripted
{
    /// <summary>
    /// The camera frames the character being killed, which CameraStateHelper tracks.
    /// </summary>
    protected override GameObject FindTarget()
    {
        return CameraStateHelper.AssassinationTarget;
    }
}
