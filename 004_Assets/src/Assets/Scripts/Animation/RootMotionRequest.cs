/*
 * Wraps the root-motion flag of the controller's Animator as a property. The Animator is looked up
 * on the controller at every access, so the property follows whatever Animator the controller
 * currently holds.
 */
namespace Assets.Scripts.Animation
{
    /// <summary>
    /// Asks the character's Animator to apply root motion or not.
    /// </summary>
    public class RootMotionRequest
    {
        private readonly AnimationController m_controller;

        public RootMotionRequest(AnimationController _controller)
        {
            m_controller = _controller;
        }

        public bool Enabled
        {
            // Reads false while the controller has no Animator. Setting the property then does
            // nothing.
            get { return m_controller.Animator != null && m_controller.Animator.applyRootMotion; }
            set
            {
                if (m_controller.Animator != null)
                {
                    m_controller.Animator.applyRootMotion = value;
                }
            }
        }
    }
}
