/*
 * A skill payload that identifies an entity by id and can be compared with other payloads.
 */
using System;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IEntityIdSkillPayload : ISkillPayload, IEquatable<ISkillPayload>
    {
        EntityId Id { get; }
    }
}
