/// <summary>
/// The shape of the path a jump predicts: safety margin at the take-off and landing, the margin and length of
/// its middle part, and the length of its tail, in metres.
/// </summary>
public class PredictivePath
{
    /// <summary>
    /// The values are fixed at construction, so a path never changes once made.
    /// </summary>
    private readonly float m_safetyMargin;
    private readonly float m_middleMargin;
    private readonly float m_middleLength;
    private readonly float m_tailLength;

    /// <summary>
    /// There is no range check: negative or zero margins and lengths are stored as given.
    /// </summary>
    public PredictivePath(float _safetyMargin, float _middleMargin, float _middleLength, float _tailLength)
    {
        m_safetyMargin = _safetyMargin;
        m_middleMargin = _middleMargin;
        m_middleLength = _middleLength;
        m_tailLength = _tailLength;
    }

    public float SafetyMargin
    {
        get { return m_safetyMargin; }
    }

    public float MiddleMargin
    {
        get { return m_middleMargin; }
    }

    public float MiddleLength
    {
        get { return m_middleLength; }
    }

    public float TailLength
    {
        get { return m_tailLength; }
    }
}
