/// <summary>
/// Parameter container class for random float parameter type.
/// </summary>
public class RandomFloatParameters : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.ParameterContainer
{
    #region MEMBERS

    private const float DefaultMin = 0.0f;
    private const float DefaultMax = 1.0f;

    /// <summary>
    /// Both bounds start at 0f, not DefaultMin and DefaultMax, until set.
    /// </summary>
    private float m_min;
    private float m_max;

    #endregion // MEMBERS

    #region PROPERTIES

    /// <summary>
    /// Min and Max are set independently; nothing here keeps Min at or below Max.
    /// </summary>
    public float Min { set { m_min = value; } }
    public float Max { set { m_max = value; } }

    #endregion // PROPERTIES
}
