using System;

/// <summary>
/// Parsing and counting of an enum's values.
/// </summary>
public static class Parser<T> where T : struct
{
    /// <summary> The number of values the enum declares. </summary>
    public static int Count
    {
        // Reads the values on every call and throws ArgumentException when T is not an enum.
        get { return Enum.GetValues(typeof(T)).Length; }
    }
}
