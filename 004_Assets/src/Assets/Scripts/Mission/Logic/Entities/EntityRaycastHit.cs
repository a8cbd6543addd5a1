using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// What a ray cast from a character met: the point of contact.
    /// </summary>
    public class EntityRaycastHit
    {
        public EntityRaycastHit(Vector3 _contactPoint)
        {
            ContactPoint = _contactPoint;
        }

        public Vector3 ContactPoint { get; private set; }
    }
}
