using UnityEngine;

namespace Assets.Scripts.Misc
{
    /// <summary> Logs messages tagged with the part of the game they come from </summary>
    public static class Logger
    {
        public enum EMode
        {
            UI
        }

        public static void LogError(EMode _mode, string _message)
        {
            Debug.LogError("[" + _mode + "] " + _message);
        }

        public static void LogWarning(string _message)
        {
            Debug.LogWarning(_message);
        }
    }
}
