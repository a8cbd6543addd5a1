using UnityEngine;

/// <summary>
/// The point of an axis (a Line) closest to a given point.
/// </summary>
public static class GetClosestPointonAxe
{
    public static Vector3 From(Vector3 _point, Line _axis)
    {
        Vector3 direction = _axis.Direction.normalized;
        // A zero direction gives no axis, so the origin is returned.
        if (direction == Vector3.zero)
        {
            return _axis.Origin;
        }
        // Projection. For origin (0,0,0), direction (2,0,0) and point (3,4,0), the dot is 3,
        // giving (3,0,0).
        return _axis.Origin + direction * Vector3.Dot(_point - _axis.Origin, direction);
    }
}
