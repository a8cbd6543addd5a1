using System;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Data a skill carries from its trigger to its effects (the target entity, a projectile...).
    /// </summary>
    public interface ISkillPayload : IEquatable<ISkillPayload>
    {
    }
}
