/// <summary>
/// The mission introduction: the text shown over the scene before the mission starts.
/// </summary>
public class Introduction
{
    /// <summary>
    /// Where the introduction text stands: the first three are centred, then left and right.
    /// </summary>
    public enum EUIAlignment
    {
        /// <summary>
        /// Top is 0, the default of an unset field.
        /// </summary>
        Top,
        Center,
        Bottom,
        Left,
        Right
    }
}
