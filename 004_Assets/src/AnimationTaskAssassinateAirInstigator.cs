/*
 * Animation task for the instigator of an air assassination, with task type
 * AssassinateAirInstigator. It exposes Target and Instigator game objects that only the class can
 * set, and shares one Properties object built from the task type. A nested Parameters class holds
 * the instigator, the target and a kill-cam flag. GetCameraRef supplies a camera reference from
 * the owner's simulated first-person position and body rotation. Animator events are never
 * consumed.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;

using SolraDor.Messenger;

using UnityEngine;

public class AnimationTaskAssassinateAirInstigator : AnimationTaskBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    public const AnimationTaskType sTaskType = AnimationTaskType.AssassinateAirInstigator;
    /// <summary>
    /// Returns the constant, so every instance reports the same task type.
    /// </summary>
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    private GameObject m_Target;
    private GameObject m_Instigator;
    private AnimationController.Direction m_targetDir;
    private bool m_askMatch;
    private AvatarTarget m_matchBodyPart;
    private bool m_matchedFall;

    private Transform m_matchTransform;

    /// <summary>
    /// Static mask with full position weight on all three axes and rotation weight 1, shared by all
    /// instances.
    /// </summary>
    private static MatchTargetWeightMask s_weightMask = new MatchTargetWeightMask( Vector3.one, 1f );

    /// <summary>
    /// Built once per class from sTaskType and shared by every instance.
    /// </summary>
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties( sTaskType );

    public GameObject Target
    {
        private set { m_Target = value; }
        get { return m_Target; }
    }

    public GameObject Instigator
    {
        private set { m_Instigator = value; }
        get { return m_Instigator; }
    }

    //------------------------------------------------------------------------

    public override void OnEnter()
    {
    }
    
    private void OnStateMachineEntered(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    private void OnStateMachineExited(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    public override void OnUpdate()
    {
    }

    private void TryStartMatching()
    {
    }
    
    public override void OnExit( bool _isCanceled )
    {
    }
    
    public override void OnDrawGizmos()
    {
    }

    public override void OnDispose()
    {
    }

    /// <summary>
    /// Position and rotation come from different transforms: the simulated first-person transform
    /// gives the position, and the owner's root transform gives the rotation.
    /// </summary>
    public void GetCameraRef(out Vector3 _pos, out Quaternion _rot)
    {
        _pos = AnimationController.Owner.SimulatedFirstPersonTransform.position;
        _rot = AnimationController.Owner.Transform.rotation;
    }

    //--------------------------------------------------------------------------------

    public class Parameters : AnimationTaskParameters
    {
        private GameObject m_Instigator = null;
        private GameObject m_Target = null;
        private bool m_WithKillCam = false;

        /// <summary>
        /// Parameters members are write-only. Values set here are kept in private fields.
        /// </summary>
        public GameObject Instigator
        {
            set { m_Instigator = value; }
        }

        public GameObject Target
        {
            set { m_Target = value; }
        }

        public bool WithKillCam
        {
            set { m_WithKillCam = value; }
        }
    }
}
