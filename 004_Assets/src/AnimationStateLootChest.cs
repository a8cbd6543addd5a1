/*
 * Controls the player while looting a chest. OnEnter resets the loop counter and hooks the enter
 * and exit of the PlayerLootChest state machine. It also saves speed, angular speed and the
 * movement update flags, then stops the character and raises facing damping. Each entry into the
 * loot state machine counts a loop, hands root motion to the Animator and turns off movement
 * updates. Each exit hands root motion back to the state, relocks the parkour origin tracker,
 * restores the update flags and sets facing damping to 0. OnExit restores all saved movement
 * values, and OnDispose unhooks both handlers.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;

using UnityEngine;


public class AnimationStateLootChest : AnimationStateBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    private readonly AcierProtocol.EObjectCategory m_TargetMissionCategory;
    private AcierProtocol.EObjectSubCategory m_targetMissionSubCategory;

    private bool    m_startLootingChest;

	private bool                    m_updateRotation;
	private bool                    m_updateTranslation;
    private float                   m_speed;
    private float                   m_angularSpeed;
	private int                     m_loopCount;

    //------------------------------------------------------------------------

	public override void OnDrawGizmos()
	{
	}

	public override void OnEnter()
	{
		m_loopCount = 0;;

        AnimationController.StateMachine.AddOnEnter( HashList.MainStateMachine.PlayerLootChest.Enter, OnStateMachineEntered );
        AnimationController.StateMachine.AddOnExit( HashList.MainStateMachine.PlayerLootChest.Enter, OnStateMachineExited );

		// Speed and angular speed are saved before speed is set to zero. Angular speed is restored
		// in OnExit but is not changed here.
		m_speed = AnimationController.MovementControl.Speed;
		m_angularSpeed = AnimationController.MovementControl.AngularSpeed;
		
		AnimationController.MovementControl.Speed       = 0f;
		// Facing damping is set on the shared defaults, not on MovementControl. It goes back to 0
		// only when the loot state machine exits.
		AnimationController.MovementControlDefaults.FacingDamping = 20;

		// The loot state machine's entry turns these flags off. Both its exit and OnExit write
		// these saved values back.
		m_updateRotation = AnimationController.MovementControl.UpdateRotation;
		m_updateTranslation = AnimationController.MovementControl.UpdateTranslation;
	}

	public override void OnUpdate()
	{
	}

    public override void OnExit( bool _isCanceled )
    {
        AnimationController.MovementControl.Speed       = m_speed;
        AnimationController.MovementControl.AngularSpeed = m_angularSpeed;

        AnimationController.MovementControl.UpdateRotation        = m_updateRotation;
        AnimationController.MovementControl.UpdateTranslation     = m_updateTranslation;
    }

    public override void OnDispose()
    {
        AnimationController.StateMachine.RemoveOnEnter( HashList.MainStateMachine.PlayerLootChest.Enter, OnStateMachineEntered );
        AnimationController.StateMachine.RemoveOnExit( HashList.MainStateMachine.PlayerLootChest.Enter, OnStateMachineExited );
    }

    private void StartLootChest()
    {
        Entity targetObject  = AnimationController.MovementControl.TargetObject;
        BaseChest chest      = targetObject as BaseChest;
        // A target that is not a chest ends the start without moving the state machine.
        if ( chest == null )
        {
            return;
        }

        // Horizontal distance from the forward raycast contact point to the chest. y is zeroed so
        // height differences are ignored. Example: contact (3,2,0) and chest (1,0,0) give
        // direction (2,0,0) and magnitude 2.
        Vector3    direction = AnimationController.Owner.RaycastForwardEntity.ContactPoint - chest.Position;
        direction.y          = 0.0f;
        float magnitude      = direction.magnitude;

        m_targetMissionSubCategory = chest.ObjectSubCategory;
        // If that distance is below the x offset between the chest position and its destination
        // contact point, the plain Chest subcategory replaces the chest's own one. Example:
        // magnitude 2 with chest x 5 and contact x 2 gives 2 < 3, so Chest is used.
        if ( magnitude < (chest.Position.x - chest.DestinationContactPoint.x) )
        {
            m_targetMissionSubCategory = AcierProtocol.EObjectSubCategory.Chest;
        }

        AnimationController.StateMachine.GotoFreeState( HashList.MainStateMachine.PlayerLootChest.Enter, true );
    }

    private void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
        // Counts every entry into the loot state machine since OnEnter reset the counter.
        ++m_loopCount;

        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        instance.ApplyRootMotionValue = ApplyRootMotionValue.Animator;

        ApplyRootMotionValue applyRootMotionValue;
        bool success = instance.TryGetApplyRootMotionValue( out applyRootMotionValue );

        AnimationController.MovementControl.UpdateRotation     = false;
        AnimationController.MovementControl.UpdateTranslation  = false;
		AnimationController.MovementControlDefaults.FacingDamping = 20;

    }

    private void OnStateMachineExited(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
        AnimatorStateMachine.StateMachineInstance instance = (AnimatorStateMachine.StateMachineInstance)sender;
        instance.ApplyRootMotionValue = ApplyRootMotionValue.State;

        // Relocking happens on every exit from the loot state machine, before the movement flags
        // are restored.
        AcierParkourOriginTracker.GlobalInstance.RelockAndResetTransform();

        ApplyRootMotionValue applyRootMotionValue;
        bool success = instance.TryGetApplyRootMotionValue( out applyRootMotionValue );

        AnimationController.MovementControl.UpdateRotation        = m_updateRotation;
        AnimationController.MovementControl.UpdateTranslation     = m_updateTranslation;
        AnimationController.MovementControlDefaults.FacingDamping = 0;
    }
}
