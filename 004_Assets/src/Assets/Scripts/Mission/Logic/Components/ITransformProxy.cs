using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Receives the transform of a logic entity to apply it to its scene object.
    /// </summary>
    public interface ITransformProxy
    {
        /// <summary>
        /// All three members are setters only. Implementers receive the transform and never report
        /// it back.
        /// </summary>
        Vector3 Position { set; }

        Quaternion Rotation { set; }

        Vector3 Scale { set; }
    }
}
