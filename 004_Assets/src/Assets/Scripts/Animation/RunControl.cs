using UnityEngine;

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The run of the character towards an obstacle; its helper animator is the one that plays the run.
    /// </summary>
    public class RunControl
    {
        private readonly AnimationController m_controller;

        public RunControl(AnimationController _controller)
        {
            m_controller = _controller;
        }

        public Animator HelperAnimator
        {
            get { return m_controller.Animator; }
        }
    }
}
