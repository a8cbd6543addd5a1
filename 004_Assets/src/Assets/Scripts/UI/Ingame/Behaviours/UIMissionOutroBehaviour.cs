/*
 * Holds the mission outro's logo and main container. SetVisibility toggles the container. Exclude
 * hides the logo, the container and this object, and Init reactivates only this object. The
 * controls property looks up the animation player on the main container, or on this object when no
 * container is assigned, adds one if it is missing, and caches the result.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIMissionOutroBehaviour : UIBaseBehaviour {
        [SerializeField]
        private UITexture m_logo;
        
        [SerializeField]
        private GameObject m_mainContainer;

        /// <summary>
        /// The widgets the outro drives: the animator of its mask.
        /// </summary>
        public class Controls
        {
            public UIAnimationPlayer introAnimator;
        }

        private Controls m_controls;

        /// <summary>
        /// The outro's widgets (its animator is on its main container).
        /// </summary>
        public Controls controls
        {
            get
            {
                if (m_controls == null)
                {
                    GameObject animated = m_mainContainer != null ? m_mainContainer : gameObject;
                    UIAnimationPlayer player = animated.GetComponent<UIAnimationPlayer>();
                    // The first read can add a component to the hierarchy. Later reads return the
                    // cached player, even if m_mainContainer has changed since.
                    if (player == null)
                    {
                        player = animated.AddComponent<UIAnimationPlayer>();
                    }
                    m_controls = new Controls { introAnimator = player };
                }
                return m_controls;
            }
        }

        /// <summary>
        /// The root of the animated outro, shown while it plays.
        /// </summary>
        public GameObject RootAnimator
        {
            get { return gameObject; }
        }

        public override void SetVisibility(bool _visible)
        {
            if (_visible)
            {
                m_mainContainer.gameObject.SetActive(true);
            }
            else
            {
                m_mainContainer.gameObject.SetActive(false);
            }
        }

        public void Exclude()
        {
            m_logo.gameObject.SetActive(false);
            m_mainContainer.gameObject.SetActive(false);
            // After Exclude, SetVisibility(true) reactivates only the container; Init is needed to
            // make this root active again.
            gameObject.SetActive(false);
        }

        public void Update()
        {
        }

        public void Init()
        {
            gameObject.SetActive(true);
        }
    }
}
