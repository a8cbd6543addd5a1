/*
 * Adds write-only From and To rotations to the base 0-to-1 interpolation.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public class AutoRotationInterpolation : AutoInterpolation
    {
        public Quaternion From { set; private get; }
        public Quaternion To { set; private get; }
    }
}
