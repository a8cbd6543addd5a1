using UnityEngine;

namespace Acier.Components
{
    /// <summary>What the screens ask of the application.</summary>
    public static class Requests
    {
        /// <summary>Ends the game (the player left it, e.g. by refusing the terms of service).</summary>
        public static void QuitGame()
        {
            Application.Quit();
        }
    }
}
