/// <summary>
/// Cubic spline fit over float samples, with start and end slopes defaulting to NaN, plus a
/// tridiagonal matrix with three coefficient arrays.
/// </summary>
public class CubicSpline
{
    private float[] a, b;
    private float[] xOrig, yOrig;
    private int _lastIndex = 0;

    public void Fit(float[] x, float[] y, float startSlope = float.NaN, float endSlope = float.NaN)
    {
    }
}

public class TriDiagonalMatrixF
{
    public float[] A, B, C;

    public TriDiagonalMatrixF(int n)
    {
    }

    public float this[int row, int col]
    {
        set { }
    }
}
