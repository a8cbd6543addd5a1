/// <summary>
/// A value that can be tuned: the animation name a state plays, which may be changed at run time.
/// </summary>
public class Tunable
{
    private string m_value;

    public Tunable(string _value)
    {
        m_value = _value;
    }

    public string Value
    {
        get { return m_value; }
        set { m_value = value; }
    }

    public static implicit operator Tunable(string _value)
    {
        // A null string converts to a null Tunable rather than one wrapping null, so null checks
        // still hold.
        return _value == null ? null : new Tunable(_value);
    }

    public static implicit operator string(Tunable _tunable)
    {
        // A null Tunable converts to null instead of throwing.
        return _tunable == null ? null : _tunable.m_value;
    }

    public override string ToString()
    {
        return m_value;
    }
}
