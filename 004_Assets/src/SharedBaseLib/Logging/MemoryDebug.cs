using System;
using UnityEngine;

namespace SharedBaseLib.Logging
{
    /// <summary>
    /// Logs the managed memory in use at named points of the game
    /// </summary>
    public static class MemoryDebug
    {
        public static void Snapshot(string _label)
        {
            Debug.Log("[MemoryDebug] " + _label + ": " + GC.GetTotalMemory(false) / 1024 + " KB");
        }
    }
}
