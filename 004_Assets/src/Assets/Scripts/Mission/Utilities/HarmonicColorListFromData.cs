using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// The textures of the harmonic glow: the noise map the glowing materials read (loaded from the resources once).
    /// </summary>
    public static class HarmonicColorListFromData
    {
        private const string NoiseMapPath = "Textures/HarmonicNoiseMap";

        private static Texture2D s_noiseMap;

        public static Texture2D noiseMap
        {
            get
            {
                if (s_noiseMap == null)
                {
                    s_noiseMap = Resources.Load<Texture2D>(NoiseMapPath);
                }
                return s_noiseMap;
            }
        }
    }
}
