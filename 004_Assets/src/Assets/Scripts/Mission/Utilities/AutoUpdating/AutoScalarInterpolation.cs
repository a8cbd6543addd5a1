/*
 * Adds write-only From and To float ends and a private scalar to the base 0-to-1 interpolation.
 */
namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public class AutoScalarInterpolation : AutoInterpolation
    {
        private float m_Scalar;

        public float From { set; private get; }
        public float To { set; private get; }
    }
}
