/// <summary>
/// Four directions numbered Up 0, Down 1, Left 2 and Right 3; Invalid is -1.
/// </summary>
public enum eDirection
{
    Invalid = -1,

    Up = 0,
    Down,
    Left,
    Right
}
