/// <summary>
/// Which react animation a character may play.
/// </summary>
public enum EAnimAllowed
{
    /// <summary>No react animation.</summary>
    None,
    /// <summary>An upper-body react only; the legs go on.</summary>
    UpperBody,
    /// <summary>A full-body react.</summary>
    FullBody
}
