using UnityEngine;

namespace Assets.Scripts.UI.Helpers
{
    /// <summary>
    /// Builds the UI's objects.
    /// </summary>
    public static class UIGameObject
    {
        /// <summary>
        /// A new child of the parent (the UI's layer) carrying a component of the type, which it gives.
        /// </summary>
        public static T InitChild<T>(GameObject _parent) where T : Component
        {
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
