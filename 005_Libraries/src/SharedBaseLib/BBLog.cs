using System;
using System.Collections.Generic;

namespace SharedBaseLib
{
    /// <summary>
    /// The game's log: a message goes to the writer its channel was routed to, else to the Unity log.
    /// </summary>
    public static class BBLog
    {
        private static readonly Dictionary<String, FileLogWriter> s_writers = new Dictionary<String, FileLogWriter>();

        public static void LogToFile(String _channel, FileLogWriter _writer)
        {
            // A later writer for the same channel replaces the earlier one.
            s_writers[_channel] = _writer;
        }

        public static void Write(String _message, String _channel = null)
        {
            FileLogWriter writer;
            // A null or unrouted channel goes to Unity's log, without the channel name.
            if (_channel != null && s_writers.TryGetValue(_channel, out writer))
            {
                writer.Write(_channel, _message);
            }
            else
            {
                UnityEngine.Debug.Log(_message);
            }
        }
    }
}
