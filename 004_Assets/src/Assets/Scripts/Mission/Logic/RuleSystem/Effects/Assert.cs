using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// The effects' assertions: a failed one is logged as an error and the game goes on.
    /// </summary>
    public static class Assert
    {
        /// <summary>
        /// A condition the effect cannot do without.
        /// </summary>
        public static void Fatal(bool _condition)
        {
            if (!_condition)
            {
                Debug.LogError("Fatal assertion failed:\n" + System.Environment.StackTrace);
            }
        }
    }
}
