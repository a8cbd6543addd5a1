using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Assertions of the UI code: a failed one is logged as an error.
    /// </summary>
    public static class Assert
    {
        /// <summary>
        /// Logs an error and carries on. Execution is not stopped.
        /// </summary>
        public static void AssertNonNull(object _value)
        {
            if (_value == null)
            {
                Debug.LogError("Assertion failed: value is null");
            }
        }
    }
}
