using UnityEngine;

/// <summary>
/// Scripted camera state with its own Animator that overrides only FindTarget.
/// </summary>
public class CameraStateNPC : CameraStateScripted
{
    private Animator m_animator;

    /// <summary>
    /// The camera frames the NPC the scene plays on, which CameraStateHelper tracks.
    /// </summary>
    protected override GameObject FindTarget()
    {
        return CameraStateHelper.AssassinationTarget;
    }
}
