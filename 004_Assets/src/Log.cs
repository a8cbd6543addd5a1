using UnityEngine;

/// <summary>
/// The game's log: messages tagged with a title or an end, written to the Unity console.
/// </summary>
public static class Log
{
    /// <summary> Titles messages are tagged with. </summary>
    public static class Const
    {
        public const string SOLRADOR_TITLE = "SolraDor";

        /// <summary> The layer of the objects the player can interact with (tap). </summary>
        public static readonly int INTERACTABLE_LAYER = LayerMask.NameToLayer("Interactable");
    }

    /// <summary> The end of the pipeline a broadcast message is meant for. </summary>
    public enum End
    {
        Development
    }

    /// <summary> Logs an error when the condition does not hold. </summary>
    public static void Assert(bool _condition, string _message)
    {
        if (!_condition)
        {
            // Only logs the error. Execution goes on.
            Debug.LogError("Assertion failed: " + _message);
        }
    }

    /// <summary> Logs a formatted message under a title. </summary>
    public static void Message(string _title, string _format, params object[] _args)
    {
        // The format goes through string.Format, so literal braces must be doubled and the
        // placeholders must match the arguments.
        Debug.Log("[" + _title + "] " + string.Format(_format, _args));
    }

    /// <summary> Logs a formatted message meant for development. </summary>
    public static void Development(string _format, params object[] _args)
    {
        // The tag is the enum name, "Development".
        Debug.Log("[" + End.Development + "] " + string.Format(_format, _args));
    }

    /// <summary> Logs an informative message about a sender. </summary>
    public static void Info(string _sender, string _message)
    {
        Debug.Log("[" + _sender + "] " + _message);
    }

    /// <summary> Logs an error with the code it is tagged with (<see cref="LogHelper"/>). </summary>
    public static void Error(string _message, int _errorCode)
    {
        Debug.LogError("[" + _errorCode + "] " + _message);
    }

    /// <summary> Logs an error, formatted with the arguments. </summary>
    public static void Error<T>(T _message, params object[] _args)
    {
        // A null message logs an empty line.
        string message = _message != null ? _message.ToString() : string.Empty;
        // Formatting happens only when arguments are given, so a message with braces and no
        // arguments logs as it is.
        Debug.LogError(_args != null && _args.Length > 0 ? string.Format(message, _args) : message);
    }

    /// <summary> Logs a warning. </summary>
    public static void Warning(string _message)
    {
        Debug.LogWarning(_message);
    }
}
