/*
 * A position provider that keeps position, scale and rotation in plain fields, each exposed
 * through a read-write property. The constructor takes a starting position.
 */
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public class SimplePositionProvider : IPositionProvider
    {
        private Vector3 m_position;

        private Vector3 m_scale;

        private Quaternion m_rotation;

        public SimplePositionProvider(Vector3 _position)
        {
        }

        public Vector3 Position { set { m_position = value; } get { return m_position; } }

        public Vector3 Scale { set { m_scale = value; } get { return m_scale; } }

        public Quaternion Rotation { set { m_rotation = value; } get { return m_rotation; } }
    }
}
