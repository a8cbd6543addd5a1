/*
 * Holds a float comparison for a parameterized behavior: a write-only value and operator, and a
 * LastEvaluation that only this class can set.
 */
using Assets.Scripts.Mission.AI.Helper;

/// <summary>
/// Parameter container class for float comparison parameter type.
/// </summary>
public class CompareFloatParameters : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.ParameterContainer
{
    #region MEMBERS

    private const float DefaultValue = default(float);
    private const EComparisonOperator DefaultOperator = EComparisonOperator.GreaterOrEqual;

    private float m_value;
    /// <summary>
    /// Until Operator is set, this holds the enum's zero value.
    /// </summary>
    private EComparisonOperator m_operator;
    private float m_lastEvaluation;

    #endregion // MEMBERS

    #region PROPERTIES

    public float Value { set { m_value = value; } }
    public EComparisonOperator Operator { set { m_operator = value; } }
    public float LastEvaluation { private set { m_lastEvaluation = value; } get { return m_lastEvaluation; } }

    #endregion // PROPERTIES
}
