/// <summary>
/// Static damping helpers holding one private threshold constant, 0.000001.
/// </summary>
public static class Damping
{
    private const float Threshold = 0.000001f;
}
