namespace SolraDor
{
    /// <summary>
    /// Defines a set of general-purpose methods.
    /// </summary>
    public static class MathHelper
    {
        #region Fields

        /// <summary>
        /// A default value for epsilon.
        /// </summary>
        public static readonly float Epsilon;

        #endregion Fields

        #region Methods

        /// <summary>
        /// The angle in degrees between two orientations given as Euler angles.
        /// </summary>
        public static float DifferenceAngle(UnityEngine.Vector3 _fromEulerAngles, UnityEngine.Vector3 _toEulerAngles)
        {
            // Compares the rotations, so the result is 0 to 180, and (0,360,0) against (0,0,0)
            // gives 0.
            return UnityEngine.Quaternion.Angle(UnityEngine.Quaternion.Euler(_fromEulerAngles), UnityEngine.Quaternion.Euler(_toEulerAngles));
        }

        /// <summary>
        /// The vector scaled to length 1 (zero stays zero).
        /// </summary>
        public static UnityEngine.Vector3 Normalized(this UnityEngine.Vector3 _vector)
        {
            // Unity returns zero for very short vectors as well.
            return _vector.normalized;
        }

        /// <summary>
        /// The cosine of an angle given in degrees.
        /// </summary>
        public static float DegCos(float _degrees)
        {
            // The work is done in double and then narrowed, so DegCos(90) is a tiny nonzero value,
            // not exactly 0.
            return (float)System.Math.Cos(_degrees * System.Math.PI / 180.0);
        }

        /// <summary>
        /// The sine of an angle given in degrees.
        /// </summary>
        public static float DegSin(float _degrees)
        {
            return (float)System.Math.Sin(_degrees * System.Math.PI / 180.0);
        }

        #endregion Methods
    } // class MathHelper
} // namespace SolraDor
