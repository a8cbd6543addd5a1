using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    /// <summary>
    /// How a character traverses the nav mesh: the collider it is carried by.
    /// </summary>
    public class NavmeshTraverser
    {
        /// <summary> Where a transform stands. </summary>
        public struct TransformState
        {
            public Vector3 Position;
        }

        /// <summary> The collider a character traverses the nav mesh with. </summary>
        public class TraverserCollider
        {
            private readonly Transform m_transform;

            public TraverserCollider(Transform _transform)
            {
                m_transform = _transform;
            }

            /// <summary> Where the collider stands now. </summary>
            public TransformState TransformInfo
            {
                get { return new TransformState { Position = m_transform.position }; }
            }
        }

        public NavmeshTraverser(Transform _transform)
        {
            MainCollider = new TraverserCollider(_transform);
        }

        /// <summary> The collider that carries the character. </summary>
        public TraverserCollider MainCollider { private set; get; }
    }
}
