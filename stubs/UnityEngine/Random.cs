// Stand-in for Unity's UnityEngine.Random: seedable pseudo-random numbers.
namespace UnityEngine
{
    public static class Random
    {
        /// <summary>
        /// Seeded with 0, so every run gives the same sequence until InitState or seed is set;
        /// Unity seeds itself differently at startup.
        /// </summary>
        private static System.Random s_random = new System.Random(0);

        public static int seed
        {
            set { InitState(value); }
        }

        public static void InitState(int seed)
        {
            s_random = new System.Random(seed);
        }

        /// <summary>A float in [min, max] (both ends included, as Unity).</summary>
        public static float Range(float min, float max)
        {
            return min + (float)s_random.NextDouble() * (max - min);
        }

        /// <summary>An int in [min, max) (max excluded, as Unity); min when max &lt;= min.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : s_random.Next(min, max);
        }

        public static float value
        {
            get { return (float)s_random.NextDouble(); }
        }

        public static Vector3 insideUnitSphere
        {
            get { return onUnitSphere * Mathf.Pow(value, 1f / 3f); }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = Range(-1f, 1f);
                float a = Range(0f, 2f * Mathf.PI);
                float r = Mathf.Sqrt(1f - z * z);
                return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z);
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float a = Range(0f, 2f * Mathf.PI);
                float r = Mathf.Sqrt(value);
                return new Vector2(r * Mathf.Cos(a), r * Mathf.Sin(a));
            }
        }

        public static Quaternion rotation
        {
            get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); }
        }

        public static Quaternion rotationUniform
        {
            // Gives the same Euler-angle rotation as rotation, unlike Unity, which returns a
            // uniformly distributed rotation here.
            get { return rotation; }
        }

        public static Color ColorHSV()
        {
            return Color.HSVToRGB(value, value, value);
        }
    }
}
