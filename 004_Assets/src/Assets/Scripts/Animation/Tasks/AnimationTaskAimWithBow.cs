/*
 * Animation task for aiming a bow, with task type AimWithBow. It exposes the bow's Animator and
 * the target entity, which only the class can set. It also holds an automatic animation rotation
 * reference and constants for turning speed and a vertical look-at threshold. StopAiming ends the
 * task by calling Exit. A nested Parameters class takes the bow animator and the target entity
 * through write-only setters.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;

using UnityEngine;


namespace Assets.Scripts.Animation.Tasks
{
    internal class AnimationTaskAimWithBow : AnimationTaskBase
    {
        public const AnimationTaskType sTaskType = AnimationTaskType.AimWithBow;
        public override AnimationTaskType TaskType { get { return sTaskType; } }

        private const float TurningSpeed     = 2f;
        private const float LookAtThresholdY = 0.1f;

        private Animator       m_BowAnimator;
        private IGameEntity    m_TargetEntity;
        private AutoAnimationRotation m_AutoAnimationRotation;

        /// <summary>
        /// One Properties object per class, built from sTaskType.
        /// </summary>
        public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties( sTaskType );

        //------------------------------------------------------------------------

        public Animator BowAnimator
        {
            private set { m_BowAnimator = value; }
            get { return m_BowAnimator; }
        }

        public IGameEntity TargetEntity
        {
            private set { m_TargetEntity = value; }
            get { return m_TargetEntity; }
        }

        private AutoAnimationRotation AutoAnimationRotation
        {
            set { m_AutoAnimationRotation = value; }
        }

        //------------------------------------------------------------------------

        public void StopAiming()
        {
            // Aiming is stopped by leaving the task through Exit; there is no separate stop path.
            Exit();
        }

        //------------------------------------------------------------------------
        // Overridden AnimationTaskBase members

        public override void OnEnter()
        {
        }

        public override void OnUpdate()
        {
        }

        public override void OnExit(bool _isCanceled)
        {
        }

        public override void OnDispose()
        {
        }

        private void OnShootAnimEntered(object _sender, AnimatorStateMachine.StateEventArgs _stateEventArgs)
        {
        }

        //------------------------------------------------------------------------
        // Stuff

        private void ShootSetParameters(Animator _animator)
        {
        }

        private void OnEnterSetParameters(Animator _animator)
        {
        }

        private void OnExitSetParameters(Animator _animator)
        {
        }

        //------------------------------------------------------------------------
        public class Parameters : AnimationTaskParameters
        {
            /// <summary>
            /// Both values stay null until their setters are used.
            /// </summary>
            private Animator    m_BowAnimator = null;
            private IGameEntity m_TargetEntity = null;
            
            public Animator BowAnimator
            {
                set { m_BowAnimator = value ; }
            }

            public IGameEntity TargetEntity
            {
                set { m_TargetEntity = value ; }
            }
        }
    }
}
