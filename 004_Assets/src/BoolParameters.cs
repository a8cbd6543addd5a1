/// <summary>
/// Parameter container class for bool parameter type.
/// </summary>
public class BoolParameters : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.ParameterContainer
{
    #region MEMBERS

    private const bool DefaultValue = false;
    /// <summary>
    /// Starts false, the bool default, until Value is assigned.
    /// </summary>
    private bool m_value;

    #endregion // MEMBERS

    #region PROPERTIES

    /// <summary>
    /// Write-only: the value has no public getter.
    /// </summary>
    public bool Value { set { m_value = value; } }

    #endregion // PROPERTIES
}
