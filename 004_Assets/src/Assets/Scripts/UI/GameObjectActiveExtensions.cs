using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// Shows or hides a group of widgets, and tells whether it is shown.
    /// </summary>
    public static class GameObjectActiveExtensions
    {
        /// <summary>Whether the group is shown.</summary>
        public static bool GetActive(this GameObject _group)
        {
            return _group != null && _group.activeSelf;
        }

        /// <summary>Shows or hides the group.</summary>
        public static void GetActive(this GameObject _group, bool _active)
        {
            if (_group != null)
            {
                _group.SetActive(_active);
            }
        }
    }
}
