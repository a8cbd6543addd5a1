/*
 * Component that pairs a PlayAudio with a SphereCollider. RequireComponent makes Unity add the
 * collider, and ExecuteInEditMode runs its callbacks in the editor as well as in play mode.
 */
using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    [RequireComponent(typeof (SphereCollider))]
    [ExecuteInEditMode]
    public class PlayAudioTrigger : MonoBehaviour
    {
        private SphereCollider m_collider;

        public PlayAudio PlayAudio;

        private void Awake()
        {
        }

        private void SetupHierarchy()
        {
        }

        private void SetupCollision()
        {
        }

        private void OnEnable()
        {
        }

        private void OnDisable()
        {
        }

        private void OnTriggerEnter(Collider _collider)
        {
        }

        private void OnTriggerExit(Collider _collider)
        {
        }
    }
}
