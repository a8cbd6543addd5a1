using UnityEngine;

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// Drives a character's Animator; the animation tasks and states run through it.
    /// </summary>
    public partial class AnimationController : MonoBehaviour
    {
        /// <summary>
        /// A direction relative to the character's facing: front, back, left, right and the diagonals.
        /// </summary>
        public enum Direction
        {
            F,
            FR,
            R,
            BR,
            B,
            BL,
            L,
            FL
        }

        [SerializeField]
        private string m_configName;

        private Animator m_animator;

        /// <summary>
        /// The name of the animation configuration this controller plays.
        /// </summary>
        public string ConfigName
        {
            get { return m_configName; }
        }

        public Animator Animator
        {
            get
            {
                if (m_animator == null)
                {
                    m_animator = GetComponent<Animator>();
                }
                return m_animator;
            }
        }
    }
}
