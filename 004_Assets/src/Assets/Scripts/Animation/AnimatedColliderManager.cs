using UnityEngine;

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// Keeps the animated colliders of the characters: those that matter for hits follow the animation, the others
    /// are switched off.
    /// </summary>
    public class AnimatedColliderManager
    {
        private static readonly AnimatedColliderManager s_instance = new AnimatedColliderManager();

        public static AnimatedColliderManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Switches the colliders of the GameObject and its children on when they matter, off when they do not.
        /// </summary>
        public void SetAnimatedColliderImportance(GameObject _gameObject, bool _important)
        {
            if (_gameObject == null)
            {
                return;
            }
            foreach (Collider collider in _gameObject.GetComponentsInChildren<Collider>())
            {
                collider.enabled = _important;
            }
        }
    }
}
