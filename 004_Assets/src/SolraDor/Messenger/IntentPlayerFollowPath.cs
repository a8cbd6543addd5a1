using UnityEngine;

namespace SolraDor.Messenger
{
    /// <summary>
    /// The player sends their character along a path (a tap on the ground), facing a direction at its end or not.
    /// </summary>
    public class IntentPlayerFollowPath : Intent
    {
        /// <summary>
        /// Without a direction, EnableFacing stays false and FacingDirection stays zero.
        /// </summary>
        public IntentPlayerFollowPath(NavMeshPath _path)
        {
            Path = _path;
        }

        /// <summary>
        /// Sets the path through the other constructor, then turns facing on.
        /// </summary>
        public IntentPlayerFollowPath(NavMeshPath _path, Vector3 _facingDirection)
            : this(_path)
        {
            EnableFacing = true;
            FacingDirection = _facingDirection;
        }

        public NavMeshPath Path { get; private set; }

        /// <summary> Whether the character turns to <see cref="FacingDirection"/> at the end of the path. </summary>
        public bool EnableFacing { get; private set; }

        public Vector3 FacingDirection { get; private set; }
    }
}
