/// <summary>
/// Parameter container class for string parameter type.
/// </summary>
public class StringParameters : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.ParameterContainer
{
    #region MEMBERS

    private const string DefaultValue = "";
    /// <summary>
    /// Starts null rather than an empty string until Value is assigned.
    /// </summary>
    private string m_value;

    #endregion // MEMBERS

    #region PROPERTIES

    /// <summary>
    /// Write-only: the value has no public getter.
    /// </summary>
    public string Value { set { m_value = value; } }

    #endregion // PROPERTIES
}
