using System.Diagnostics;

/// <summary>Builds the texts of log lines.</summary>
public static class LogHelpers
{
    /// <summary>"Type.Method(arguments)" for the method that calls this, on the given object.</summary>
    public static string CreateMethodCallString(object _caller, string _arguments)
    {
        var method = new StackFrame(1).GetMethod();
        string type = _caller != null ? _caller.GetType().Name : (method != null && method.DeclaringType != null ? method.DeclaringType.Name : "?");
        return type + "." + (method != null ? method.Name : "?") + "(" + _arguments + ")";
    }
}
