using UnityEngine;

/// <summary>
/// A straight line in space: a point it passes through and its direction.
/// </summary>
public struct Line
{
    public Vector3 Origin;
    public Vector3 Direction;

    /// <summary>
    /// The direction is kept as given and is not normalized.
    /// </summary>
    public Line(Vector3 _origin, Vector3 _direction)
    {
        Origin = _origin;
        Direction = _direction;
    }
}
