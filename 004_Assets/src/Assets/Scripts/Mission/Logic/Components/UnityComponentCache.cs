/*
 * Component that keeps fields for an entity's nav mesh agent, animator and animation controller,
 * transform and head transform, collider, audio source and entity wrapper. Attach takes the
 * wrapper, and Detach is its counterpart.
 */
using UnityEngine;
using SharedBaseLib;
using Assets.Scripts.Animation;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Caches some very frequently accessed unity components to increase performance
    /// </summary>
    public class UnityComponentCache : Component
    {
        #region Instance Variables
        private NavMeshAgent m_navMeshAgent;

        private Animator m_animator;
        private AnimationController m_animationController;

        private Transform m_transform;
        private Transform m_headTransform;

        private Collider m_collider;

        private AudioSource m_audioSource;
        private EntityWrapperComponent m_entityWrapper;
        #endregion

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
        }

        public override void Detach()
        {
        }
    }
}
