/*
 * A skill payload that names an entity by id and also carries the projectile involved.
 */
using Assets.Scripts.Mission.Logic.Entities;
using System;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IEntityIdProjectileSkillPayload : ISkillPayload, IEntityIdSkillPayload, IEquatable<ISkillPayload>
    {
        Projectile Projectile { get; }
    }
}
