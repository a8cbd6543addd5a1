using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Simple skill payload holding a reference to an entity id and a projectile.
    /// </summary>
    public class EntityIdProjectileSkillPayload : EntityIdSkillPayload, IEntityIdProjectileSkillPayload
    {
        public EntityIdProjectileSkillPayload(EntityId _id, Projectile _projectile)
            : base(_id)
        {
            Projectile = _projectile;
        }

        #region Properties
        /// <summary>
        /// Set only by the constructor; the entity id itself is held by the base payload.
        /// </summary>
        public Projectile Projectile { private set; get; }
        #endregion
    }
}
