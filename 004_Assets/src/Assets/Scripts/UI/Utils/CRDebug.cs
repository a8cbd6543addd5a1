using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Debug log of the UI code (errors go to the crash reporter's breadcrumbs through Unity's log).
    /// </summary>
    public static class CRDebug
    {
        public static void Log(object _message)
        {
            Debug.Log(_message);
        }

        public static void LogWarning(object _message)
        {
            Debug.LogWarning(_message);
        }

        public static void LogError(object _message)
        {
            Debug.LogError(_message);
        }

        /// <summary>
        /// A false condition logs an error and execution continues. For example, Assert(false, "x")
        /// logs "Assertion failed: x".
        /// </summary>
        public static void Assert(bool _condition, string _assert_message)
        {
            if (!_condition)
            {
                Debug.LogError("Assertion failed: " + _assert_message);
            }
        }
    }
}
