/*
 * A position and rotation that callers can both read and set.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public interface IPositionEntity
    {
        Vector3 Position { get; set; }

        Quaternion Rotation { get; set; }
    }
}
