namespace Core.Utils
{
    /// <summary>
    /// Interpolation over curves given as samples.
    /// </summary>
    public static class Interpolation
    {
        /// <summary>
        /// Evaluates at _x the half curve sampled at x = 0, 1, 2... by _curve: linear between samples,
        /// holding the last sample beyond the end (its asymptote). False (and 0) for negative _x.
        /// </summary>
        public static bool EvaluteBilinearAsymptCurveHalf(float[] _curve, out float _value, float _x)
        {
            _value = 0f;
            if (_curve == null || _curve.Length == 0 || _x < 0f)
            {
                return false;
            }

            int index = (int)_x;
            if (index >= _curve.Length - 1)
            {
                _value = _curve[_curve.Length - 1];
                return true;
            }

            float t = _x - index;
            _value = _curve[index] + (_curve[index + 1] - _curve[index]) * t;
            return true;
        }
    }
}
