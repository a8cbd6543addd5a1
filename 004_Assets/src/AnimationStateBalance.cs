/*
 * Animation state for balancing along an off-mesh link. On enter it takes the link from
 * MovementControl and turns off automatic rotation and translation. It then claims the link, and
 * the link's seamless sibling if there is one, for this character's id, and sets the default move
 * and angular speeds. On exit it releases those claims, and on dispose it disposes any IK helper
 * it holds.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;

using SolraDor.Messenger;

using UnityEngine;


public class AnimationStateBalance : AnimationStateBase, IParcourAnimation, IAnimatorEventListener
{
    /// <summary>
    /// Listens to animator events but consumes none: every event returns false.
    /// </summary>
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    public static float BalanceFadeLength = .0f;

    public static int  BezierSegmentCount = 10;

    public static float  TurnMinAngle     = 5f;

    private OffMeshLinkEntity m_link                    = null;

    private float             m_progress                = 0;
    
    private float             m_length                  = 0.0f;

    private float             m_speedFactor             = 0.0f;

    private MovementState?    m_nextMovementState;

    private float[]           m_lengthSum;

    private AnimatorIK        m_animatorIK              = null;

    private bool              m_waitForTurn;
    private NpcTurnDirection  m_turnDirection;
    private float             m_turnCorrectionAngle;

    //------------------------------------------------------------------------------------------

    public void OnParcourInputEvent(ParcourInputEvent _event)
    {
    }

    public override void OnEnter()
    {
        m_animatorIK = null;

        // UsingNpcId is written on this link right away, so MovementControl must hold a link
        // before this state is entered.
        m_link = AnimationController.MovementControl.OffMeshLink;

        AnimationController.MovementControl.UpdateRotation        = false;
        AnimationController.MovementControl.UpdateTranslation     = false;

        m_speedFactor = 1.0f;
        m_nextMovementState = null;

        // The sibling link gets the same id below, so both links report this character as their
        // user.
        m_link.UsingNpcId = AnimationController.Owner.InstanceId.Id;

        if ( m_link.SeamlessSibling != null )
        {
            m_link.SeamlessSibling.UsingNpcId = AnimationController.Owner.InstanceId.Id;
        }

        StartBalance();
    }
    
    private void StartBalance()
    {
        AnimationController.MovementControl.Speed        = AnimationController.MovementControlDefaults.MoveVelocity;
        AnimationController.MovementControl.AngularSpeed = AnimationController.MovementControlDefaults.AngularSpeed;
    }

    public override void OnExit( bool _isCanceled )
    {
        // An exit without a link returns early. Otherwise both claims are cleared to null. The
        // update flags turned off in OnEnter are not restored here.
        if ( m_link == null )
        {
            return;
        }

        m_link.UsingNpcId = null;
        if ( m_link.SeamlessSibling != null )
        {
            m_link.SeamlessSibling.UsingNpcId = null;
        }
    }

    public override void OnDispose()
    {
        // The IK helper is disposed once and then cleared, so a second dispose does nothing.
        if ( m_animatorIK != null )
        {
            m_animatorIK.OnDispose();
            m_animatorIK = null;
        }
    }

    public override void OnUpdate()
    {
    }
}
