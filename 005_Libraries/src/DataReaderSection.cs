using System;

/// <summary>
/// The name of the section (the tag) an <see cref="IDataReader"/> reads.
/// </summary>
public struct DataReaderSection
{
    private readonly String m_name;

    /// <summary>
    /// As a struct, default(DataReaderSection) has a null name.
    /// </summary>
    public DataReaderSection(String _name)
    {
        m_name = _name;
    }

    /// <summary>
    /// The name as given, null included.
    /// </summary>
    public override String ToString()
    {
        return m_name;
    }
}
