using UnityEngine;

namespace Assets.Scripts.UI.Helpers
{
    /// <summary>
    /// Builds the UI's objects.
    /// </summary>
    public static class UIGameObject
    {
        /// <summary>
        /// The parent's component of the type (its prefab's) if it has one, else a new child of the parent (the UI's
        /// layer) carrying a component of the type, which it gives.
        /// </summary>
        public static T InitChild<T>(GameObject _parent) where T : Component
        {
            T own = _parent != null ? _parent.GetComponentInChildren<T>(true) : null;
            if (own != null)
            {
                return own;
            }
            GameObject child = new GameObject(typeof(T).Name);
            if (_parent != null)
            {
                child.transform.SetParent(_parent.transform, false);
                child.layer = _parent.layer;
            }
            return child.AddComponent<T>();
        }
    }
}
