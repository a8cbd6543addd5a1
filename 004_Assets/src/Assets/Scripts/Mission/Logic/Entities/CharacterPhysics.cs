using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A character's body as physics sees it: the height of its capsule.
    /// </summary>
    public struct CharacterPhysics
    {
        /// <summary>The height of a character without a capsule.</summary>
        public const float DefaultHeight = 1.8f;

        public float Height;

        public CharacterPhysics(CapsuleCollider _capsule)
        {
            Height = _capsule != null ? _capsule.height : DefaultHeight;
        }
    }
}
