/*
 * Holds an integer comparison for a parameterized behavior: a write-only value and operator, and a
 * LastEvaluation that only this class can set.
 */
using Assets.Scripts.Mission.AI.Helper;

/// <summary>
/// Parameter container class for integer comparison parameter type.
/// </summary>
public class CompareIntParameters : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.ParameterContainer
{
    #region MEMBERS

    private const int DefaultValue = default(int);
    private const EComparisonOperator DefaultOperator = EComparisonOperator.GreaterOrEqual;

    private int m_value;
    /// <summary>
    /// Until Operator is set, this holds the enum's zero value.
    /// </summary>
    private EComparisonOperator m_operator;
    private int m_lastEvaluation;

    #endregion // MEMBERS

    #region PROPERTIES

    public int Value { set { m_value = value; } }
    public EComparisonOperator Operator { set { m_operator = value; } }
    public int LastEvaluation { private set { m_lastEvaluation = value; } get { return m_lastEvaluation; } }

    #endregion // PROPERTIES
}
