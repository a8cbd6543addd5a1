using UnityEngine;

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// Moves the limbs of an animated character: sets the IK goals of its Animator.
    /// </summary>
    public class CharacterMotor
    {
        private readonly Animator m_animator;

        public CharacterMotor(Animator _animator)
        {
            m_animator = _animator;
        }

        public void SetIKTranslation(AvatarIKGoal _goal, Vector3 _position)
        {
            m_animator.SetIKPosition(_goal, _position);
        }

        public void SetIKRotation(AvatarIKGoal _goal, Quaternion _rotation)
        {
            m_animator.SetIKRotation(_goal, _rotation);
        }
    }
}
