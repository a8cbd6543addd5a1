/*
 * Mission object that is also a game entity, with its id, release time and last-known-position
 * setter.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Mission {
    public interface IMissionEntity : IMissionBase {
        EntityId EntityID { get; }
        GameEntity GameEntity { get; }
        float ReleaseTime { get; }

        void SetLastKnownPosition();
    }
}
