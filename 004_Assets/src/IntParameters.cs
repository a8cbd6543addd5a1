/// <summary>
/// Parameter container class for integer parameter type.
/// </summary>
public class IntParameters : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.ParameterContainer
{
    #region MEMBERS

    private const int DefaultValue = default(int);
    /// <summary>
    /// Starts at 0, the int default, until Value is assigned.
    /// </summary>
    private int m_value;

    #endregion // MEMBERS

    #region PROPERTIES

    /// <summary>
    /// Write-only: the value has no public getter.
    /// </summary>
    public int Value { set { m_value = value; } }

    #endregion // PROPERTIES
}
