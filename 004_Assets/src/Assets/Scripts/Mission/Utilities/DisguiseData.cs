using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// The constants of the disguise's mesh change: the noise glow of each harmonic piece (curve control point:
    /// x and y the level, z the width, w the intensity), the speed of the change and the harmonic colour.
    /// </summary>
    public static class DisguiseData
    {
        /// <summary> Share of the change done per second </summary>
        public const float CHANGE_SPEED = 2f;

        public static readonly Vector4 NOISE_GLOW_CAPE = new Vector4(0.6f, 0.6f, 0.2f, 1f);
        public static readonly Vector4 NOISE_GLOW_HAT = new Vector4(0.5f, 0.5f, 0.15f, 0.8f);
        public static readonly Vector4 NOISE_GLOW_CLOTHES = new Vector4(0.7f, 0.7f, 0.25f, 1f);

        public static readonly Color HARMONIC_COLOR_1 = new Color(0.3f, 0.8f, 1f, 1f);
    }
}
