using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;

/// <summary>
/// Scripted camera state. It overrides nothing but FindTarget, so all other behaviour comes from
/// the base.
/// </summary>
public class CameraStateScriptedRooftopGardenAssassination : CameraStateScripted
{    
    /// <summary>
    /// The camera frames the assassination target, which CameraStateHelper tracks.
    /// </summary>
    protected override GameObject FindTarget()
    {
        return CameraStateHelper.AssassinationTarget;
    }
}
