using UnityEngine;

namespace ScreenManagement
{
    /// <summary>
    /// What the screens ask of the game's state: whether it runs connected to the game server.
    /// </summary>
    public static class ScreenManager
    {
        /// <summary> True once the session with the game server is open and the profile is kept in sync. </summary>
        public static bool IsConnected()
        {
            // Searches the loaded objects on every call, so the cost grows with the scene.
            Startup startup = Object.FindObjectOfType<Startup>();
            // With no Startup, the game counts as not connected.
            return startup != null && startup.ProfileManager != null;
        }
    }
}
