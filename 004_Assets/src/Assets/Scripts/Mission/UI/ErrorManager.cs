using System;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// Reports the errors the mission's UI meets, by kind.
    /// </summary>
    public static class ErrorManager
    {
        public enum ErrorFunction
        {
            Network
        }

        /// <summary>
        /// The last error reported.
        /// </summary>
        public static Exception LastError { get; private set; }

        public static void Report(ErrorFunction _function, Exception _error)
        {
            LastError = _error;
            Debug.LogError(_function + " error: " + _error);
        }
    }
}
