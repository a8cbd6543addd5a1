/*
 * Switches the character's movement to step speed while it approaches a link, and puts the earlier
 * settings back afterwards. OnEnter saves the current speed, angular speed and the rotation and
 * translation update flags from MovementControl, then applies the step defaults for speed and
 * angular speed. OnExit restores all four saved values, whether or not the state was canceled.
 */
using UnityEngine;

public class AnimationStateApproachLink : AnimationStateBase
{
    /// <summary>
    /// Saved on enter and written back on exit. OnEnter does not change these flags, so the restore
    /// undoes any change made to them while the state ran.
    /// </summary>
    private bool m_UpdateRotation;
    private bool m_UpdateTranslation;

    private float m_Speed;
    private float m_AngularSpeed;

#region Interface ------------------------------------------------------------------------

    public override void OnDrawGizmos()
    {
    }

    public override void OnEnter()
    {
        m_Speed         = AnimationController.MovementControl.Speed;
        m_AngularSpeed  = AnimationController.MovementControl.AngularSpeed;

        m_UpdateRotation    = AnimationController.MovementControl.UpdateRotation;
        m_UpdateTranslation = AnimationController.MovementControl.UpdateTranslation;

        AnimationController.MovementControl.Speed           = AnimationController.MovementControlDefaults.SpeedStep;
        AnimationController.MovementControl.AngularSpeed    = AnimationController.MovementControlDefaults.AngularSpeedStep;
    }
    
    public override void OnExit( bool _isCanceled )
    {
        AnimationController.MovementControl.Speed       = m_Speed;
        AnimationController.MovementControl.AngularSpeed = m_AngularSpeed;

        AnimationController.MovementControl.UpdateRotation        = m_UpdateRotation;
        AnimationController.MovementControl.UpdateTranslation     = m_UpdateTranslation;
    }

    public override void OnUpdate()
    {

    }

#endregion -----------------------------------------------------------------------------------
}
