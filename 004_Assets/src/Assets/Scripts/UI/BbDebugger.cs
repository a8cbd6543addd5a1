using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>Reports what the UI did not expect.</summary>
    public static class BbDebugger
    {
        /// <summary>A case that cannot happen was reached.</summary>
        public static void Catch(string _message)
        {
            Debug.LogError(_message);
        }

        /// <summary>An error, the message formatted with the arguments.</summary>
        public static void Error(string _format, params object[] _args)
        {
            Debug.LogError(string.Format(_format, _args));
        }
    }
}
