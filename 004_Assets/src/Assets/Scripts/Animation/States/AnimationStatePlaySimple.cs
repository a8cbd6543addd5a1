/*
 * Cross-fades layer 0 of the controller's animator into the state named by AnimName on entry, then
 * checks each update until that state has played through once, or until the animator has left it
 * after reaching it.
 */
namespace Assets.Scripts.Animation.States
{
    using UnityEngine;

    /// <summary>
    /// Plays one animation (the state's AnimName) and is finished when it has played once.
    /// </summary>
    public class AnimationStatePlaySimple : AnimationStateBase
    {
        private const float FadeDuration = 0.1f;

        private int m_StateHash;
        private bool m_Started;
        private bool m_Reached;

        public override void OnEnter()
        {
            m_Started = false;
            m_Reached = false;
            IsFinished = false;
            Animator animator = AnimationController != null ? AnimationController.Animator : null;
            // With no animator or no name there is nothing to play, so the state finishes at once
            // and OnUpdate returns early because m_Started stays false.
            if (animator == null || string.IsNullOrEmpty(AnimName))
            {
                IsFinished = true;
                return;
            }
            m_StateHash = Animator.StringToHash(AnimName);
            animator.CrossFade(m_StateHash, FadeDuration, 0);
            m_Started = true;
        }

        public override void OnUpdate()
        {
            if (!m_Started || IsFinished)
            {
                return;
            }
            AnimatorStateInfo stateInfo = AnimationController.Animator.GetCurrentAnimatorStateInfo(0);
            // Until the cross-fade lands, the current state is still the previous one, so a
            // mismatch finishes the state only once m_Reached shows the target was entered; this
            // covers a clip that moves on before normalizedTime reaches 1.
            if (stateInfo.shortNameHash != m_StateHash)
            {
                if (m_Reached)
                {
                    IsFinished = true;
                }
                return;
            }
            m_Reached = true;
            // Finishes only after the cross-fade is over and normalizedTime reaches 1, meaning one
            // full play of the clip.
            if (!AnimationController.Animator.IsInTransition(0) && stateInfo.normalizedTime >= 1f)
            {
                IsFinished = true;
            }
        }

        public override void OnExit(bool _isCanceled)
        {
            m_Started = false;
        }
    }
}
