/*
 * Component for a pigeonry. It holds a list of PigeonContainer entries, each tied to a locator
 * GameObject and holding a pigeon object with its Animator and take-off timing. OnActivate and the
 * private InitializePigeons are its setup hooks. OnStartInteraction, Update and OnEndInteraction
 * drive an interaction, and each container has its own Takeoff, Update and Reset.
 */
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{        
    public class PigeonryComponent : Component
    {
        #region Fields
        /// <summary>
        /// No access modifier, so it is private by default, as are the other fields and
        /// InteractionStartTime.
        /// </summary>
        SharedBaseLib.Core.BBList< PigeonContainer> m_Pigeons;

        float m_InteractionStartTime;

        float InteractionStartTime { set {  } }
        #endregion

        #region Initializer
        private void InitializePigeons()
        {
        }

        public override void OnActivate()
        {
        }
        #endregion

        #region Functions
        public void OnStartInteraction()
        {
        }

        public void Update()
        {
        }

        public void OnEndInteraction()
        {
        }
        #endregion

        /// <summary>
        /// Private nested type, so only PigeonryComponent can create or use containers.
        /// </summary>
        private class PigeonContainer
        {
            /// <summary>
            /// A const is implicitly static, so every container shares this single value of 3.
            /// </summary>
            const int s_NumberOfTakeOffs = 3;
            /// <summary>
            /// Static readonly, so it is shared by every container and can be assigned only in a
            /// static initializer.
            /// </summary>
            static readonly AnimatorStateMachineStatic.StateHashValue s_Idle;

            /// <summary>
            /// Static and writable, so one value is shared across all containers.
            /// </summary>
            static int s_TakeOffId;

            GameObject m_Locator;
            GameObject m_Pigeon;
            UnityEngine.Animator m_PigeonAnimatorComponent;
            float m_TakeoffStartTime;
            float m_TakeoffOffsetTime;
            bool m_TakeoffStarted;

            #region Constructor
            public PigeonContainer(GameObject _locator)
            {
            }
            #endregion

            #region Get/Setter
            /// <summary>
            /// The private setter has no body; reads return m_Locator, and Pigeon and Animator work
            /// the same way.
            /// </summary>
            public GameObject Locator { private set {  }
                get {
                    return m_Locator;
                }
            }

            public GameObject Pigeon { private set {  }
                get {
                    return m_Pigeon;
                }
            }

            public UnityEngine.Animator Animator { private set {  }
                get {
                    return m_PigeonAnimatorComponent;
                }
            }

            float TakeoffStartTime { set {  } }

            float TakeoffOffsetTime { set {  } }

            bool TakeoffStarted { set {  } }
            #endregion

            public void Takeoff()
            {
            }

            public void Update()
            {
            }

            public void Reset()
            {
            }
        }
    }
}
