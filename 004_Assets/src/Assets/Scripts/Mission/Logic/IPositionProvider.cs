/*
 * A position and rotation that callers can only read here.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public interface IPositionProvider
    {
        Vector3 Position { get; }

        Quaternion Rotation { get; }
    }
}
