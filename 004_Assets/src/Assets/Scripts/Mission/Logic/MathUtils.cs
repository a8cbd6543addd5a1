using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public static class MathUtils
    {
        /// <summary>
        /// The value clamped between 0 and 1
        /// </summary>
        public static float Saturate(float _value)
        {
            return Mathf.Clamp01(_value);
        }
    }
}
