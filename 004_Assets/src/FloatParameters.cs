/// <summary>
/// Parameter container class for float parameter type.
/// </summary>
public class FloatParameters : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.ParameterContainer
{
    #region MEMBERS

    private const float DefaultValue = default(float);
    /// <summary>
    /// Starts at 0f, the float default, until Value is assigned.
    /// </summary>
    private float m_value;

    #endregion // MEMBERS

    #region PROPERTIES

    /// <summary>
    /// Write-only: the value has no public getter.
    /// </summary>
    public float Value { set { m_value = value; } }

    #endregion // PROPERTIES
}
