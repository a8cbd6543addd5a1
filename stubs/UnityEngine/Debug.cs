// Stand-in for Unity's UnityEngine.Debug: logs go to LogWriter (standard error by default; null for none).
using System;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>Where logs are written; null writes nothing.</summary>
        public static TextWriter LogWriter { get; set; } = Console.Error;

        /// <summary>As a development build: true unless a host sets it.</summary>
        public static bool isDebugBuild { get; set; } = true;

        public static bool developerConsoleVisible { get; set; }

        /// <summary>
        /// The context object is ignored by this stub, whereas Unity uses it to select the related
        /// object in the editor console.
        /// </summary>
        private static void Write(LogType type, object message, Object context)
        {
            string text = message == null ? "Null" : message.ToString();
            LogWriter?.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.RaiseLog(text, type == LogType.Exception ? Environment.StackTrace : string.Empty, type);
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void Log(object message, Object context) { Write(LogType.Log, message, context); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args), null); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, string.Format(format, args), context); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, context); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), null); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), context); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, context); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { Write(LogType.Error, string.Format(format, args), context); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception, null); }
        public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception, context); }

        /// <summary>A channelled debug message (as the game's character definitions log): written as a log unless the filter rejects it.</summary>
        public static void DebugMsg(uint channel, object message, Predicate<Type> filter)
        {
            if (filter == null || filter(typeof(Debug)))
            {
                Write(LogType.Log, message, null);
            }
        }

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                Write(LogType.Assert, "Assertion failed", null);
            }
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition)
            {
                Write(LogType.Assert, message, null);
            }
        }

        public static void Assert(bool condition, object message, Object context)
        {
            Assert(condition, message);
        }

        public static void AssertFormat(bool condition, string format, params object[] args)
        {
            Assert(condition, string.Format(format, args));
        }

        /// <summary>
        /// This does nothing in this stub; Unity pauses the editor.
        /// </summary>
        public static void Break()
        {
        }

        public static void ClearDeveloperConsole()
        {
        }

        /// <summary>
        /// This draws nothing in this stub, as does DrawRay; Unity draws the line in the Scene view
        /// for the given duration.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color = default(Color), float duration = 0f, bool depthTest = true)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color), float duration = 0f, bool depthTest = true)
        {
        }
    }
}
