/*
 * Skill payload carrying one entity id; two payloads are equal when the other one also carries an
 * entity id and the ids are equal.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Simple skill payload holding an entity id.
    /// </summary>
    public class EntityIdSkillPayload : ISkillPayload, IEntityIdSkillPayload
    {
        public EntityIdSkillPayload(EntityId _id)
        {
            Id = _id;
        }

        #region Properties
        public EntityId Id { private set; get; }
        #endregion

        public bool Equals(ISkillPayload _other)
        {
            var other = _other as IEntityIdSkillPayload;
            // A null or id-less payload never matches.
            return other != null && Id.Equals(other.Id);
        }
    }
}
