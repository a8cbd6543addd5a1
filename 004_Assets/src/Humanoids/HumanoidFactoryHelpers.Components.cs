using UnityEngine;

namespace Humanoids {
    public static partial class HumanoidFactoryHelpers {
        #region Component lookups
        /// <summary>
        /// The capsule collider of the humanoid: on its root, else on a child; null when it has none.
        /// </summary>
        private static CapsuleCollider GetCapsuleCollider(GameObject _humanoid) {
            return GetComponentInHierarchy<CapsuleCollider>(_humanoid);
        }

        /// <summary>
        /// The rigidbody of the humanoid: on its root, else on a child; null when it has none.
        /// </summary>
        private static Rigidbody GetRigidbody(GameObject _humanoid) {
            return GetComponentInHierarchy<Rigidbody>(_humanoid);
        }

        /// <summary>
        /// The nav mesh agent of the humanoid: on its root, else on a child; null when it has none.
        /// </summary>
        private static NavMeshAgent GetNavMeshAgent(GameObject _humanoid) {
            return GetComponentInHierarchy<NavMeshAgent>(_humanoid);
        }

        /// <summary>
        /// A null humanoid gives null, so the Copy methods fall into their null-source return.
        /// </summary>
        private static T GetComponentInHierarchy<T>(GameObject _humanoid) where T : Component {
            if (_humanoid == null) {
                return null;
            }
            T component = _humanoid.GetComponent<T>();
            // The root is tried alone first. GetComponentInChildren without includeInactive skips
            // inactive child objects.
            return component != null ? component : _humanoid.GetComponentInChildren<T>();
        }
        #endregion
    }
}
