/*
 * Animation task for the instigator of a leap assassination, with task type
 * AssassinateLeapInstigator. It exposes Target and Instigator game objects that only the class can
 * set, and shares one Properties object per class. A nested Parameters class takes the instigator,
 * the target and a kill-cam flag, all through write-only setters. Animator events are never
 * consumed.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic.Entities;
using SolraDor.Messenger;
using UnityEngine;

public class AnimationTaskAssassinateLeapInstigator : AnimationTaskBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    public const AnimationTaskType sTaskType = AnimationTaskType.AssassinateLeapInstigator;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    private GameObject m_Target;
    private GameObject m_Instigator;
    private AnimationController.Direction m_targetDir;
    private bool      m_initiated = false;

    /// <summary>
    /// Static, so one Properties object built from the task type serves all instances.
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

    private void OnStateMachineEntered(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    private void OnStateMachineExited(object sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnDrawGizmos()
    {
    }

    public override void OnDispose()
    {
    }

    //--------------------------------------------------------------------------------

    public class Parameters : AnimationTaskParameters
    {
        private GameObject m_Instigator = null;
        private GameObject m_Target = null;
        private bool       m_WithKillCam = false;
    
        /// <summary>
        /// Setter only: the value goes into a private field of the parameters object.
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
