/*
 * Tracks teleport objects in one static list shared by the whole mission: AddActiveTeleport lists
 * each object once, and RemoveAllActiveTeleport destroys those still alive and empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Mission.MissionManagement
{
    /// <summary>
    /// The teleport markers the layout camera placed in the mission
    /// </summary>
    public static class LayoutCameraTeleportManager
    {
        private static readonly List<GameObject> s_ActiveTeleports = new List<GameObject>();

        public static void AddActiveTeleport(GameObject _teleport)
        {
            // Skipping null and already-listed objects keeps each teleport listed only once.
            if (_teleport != null && !s_ActiveTeleports.Contains(_teleport))
            {
                s_ActiveTeleports.Add(_teleport);
            }
        }

        public static void RemoveAllActiveTeleport()
        {
            foreach (GameObject teleport in s_ActiveTeleports)
            {
                // Unity's null check also holds for objects destroyed elsewhere, so those are
                // skipped.
                if (teleport != null)
                {
                    Object.Destroy(teleport);
                }
            }
            s_ActiveTeleports.Clear();
        }
    }
}
