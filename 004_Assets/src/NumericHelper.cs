using UnityEngine;

/// <summary>
/// Comparisons of numbers and vectors within a tolerance.
/// </summary>
public static class NumericHelper
{
    /// <summary> The tolerance comparisons use when none is given. </summary>
    public const float DefaultEpsilon = 0.0001f;

    public static bool Equal(float _a, float _b)
    {
        return Equal(_a, _b, DefaultEpsilon);
    }

    /// <summary>
    /// Both bounds are inclusive: a difference exactly equal to _epsilon still counts as equal.
    /// </summary>
    public static bool Equal(float _a, float _b, float _epsilon)
    {
        return Mathf.Abs(_a - _b) <= _epsilon;
    }

    /// <summary>
    /// True even when _a exceeds _b by up to _epsilon. For example, 1.00005 and 1 with the default
    /// epsilon.
    /// </summary>
    public static bool SmallerOrEqual(float _a, float _b, float _epsilon)
    {
        return _a <= _b + _epsilon;
    }

    /// <summary> Whether the vectors are the same within the default tolerance. </summary>
    public static bool Equal(this Vector3 _a, Vector3 _b)
    {
        // Compares squared lengths, so no square root is taken. Vectors 0.0001 apart still count
        // as equal.
        return (_a - _b).sqrMagnitude <= DefaultEpsilon * DefaultEpsilon;
    }
}
