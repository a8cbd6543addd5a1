using System.Collections.Generic;
using System.Text;

/// <summary>
/// Profiling helpers: strings are pushed with SetString, composed into a sample name with ComposeString, and
/// popped with EndSample; BeginSample opens a named sample that EndSample closes.
/// </summary>
public static class TTools
{
    private static readonly List<string> s_stack = new List<string>();
    /// <summary>
    /// Runs in step with s_stack: the same index tells a sample from a plain string. Every add and
    /// removal touches both lists.
    /// </summary>
    private static readonly List<bool> s_isSample = new List<bool>();
    private static readonly StringBuilder s_builder = new StringBuilder();

    /// <summary>
    /// The strings and samples open now, innermost last.
    /// </summary>
    public static IList<string> OpenSamples
    {
        get { return s_stack.AsReadOnly(); }
    }

    public static void SetString(string _value)
    {
        // Null is stored as empty, and composing still adds a space before it.
        s_stack.Add(_value ?? string.Empty);
        s_isSample.Add(false);
    }

    /// <summary>
    /// Returns the prefix followed by the strings set since the last composition point (the innermost open sample).
    /// </summary>
    public static string ComposeString(string _prefix)
    {
        int first = s_stack.Count;
        // Walks back to just after the innermost sample. With BeginSample("A"), SetString("x"),
        // SetString("y"), ComposeString("p") gives "p x y". With no sample open, every string is
        // used.
        while (first > 0 && !s_isSample[first - 1])
        {
            --first;
        }
        // The builder is shared, so it is cleared before each composition.
        s_builder.Length = 0;
        s_builder.Append(_prefix);
        for (int i = first; i < s_stack.Count; ++i)
        {
            s_builder.Append(' ');
            s_builder.Append(s_stack[i]);
        }
        return s_builder.ToString();
    }

    public static void BeginSample(string _name)
    {
        s_stack.Add(_name ?? string.Empty);
        s_isSample.Add(true);
    }

    public static void EndSample()
    {
        // Ending with nothing open does nothing. Otherwise it pops the top entry, whether that is
        // a string or a sample.
        if (s_stack.Count > 0)
        {
            s_stack.RemoveAt(s_stack.Count - 1);
            s_isSample.RemoveAt(s_isSample.Count - 1);
        }
    }
}
