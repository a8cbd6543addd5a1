using UnityEngine;

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// The movement frame of an animated character: where it is, which way is up and where it faces.
    /// </summary>
    public class CharacterMovement
    {
        private readonly Transform m_transform;

        public CharacterMovement(Transform _transform)
        {
            m_transform = _transform;
        }

        public Vector3 position
        {
            get { return m_transform.position; }
        }

        public Vector3 UpDirection
        {
            get { return m_transform.up; }
        }

        public Vector3 DownDirection
        {
            get { return -m_transform.up; }
        }

        public Quaternion OrientationRotation
        {
            get { return m_transform.rotation; }
        }
    }
}
