using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Tells the listeners of the gameplay's happenings.
    /// </summary>
    public static class GameplayRegister
    {
        /// <summary>
        /// Raised when the player leaves a cover, which the NPCs around then notice (the ground level counts).
        /// </summary>
        public static event Action<ISoftCover> GameEntityRevealed;

        public static void OnRevealGameEntityWithGroundLevel(ISoftCover _cover)
        {
            if (GameEntityRevealed != null)
            {
                GameEntityRevealed(_cover);
            }
        }
    }
}
