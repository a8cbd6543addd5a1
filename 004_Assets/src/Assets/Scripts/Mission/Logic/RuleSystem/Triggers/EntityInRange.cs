/*
 * Declares a delegate type that takes a skill-carrying game entity, a target EntityId and a
 * buffed-stats handle, and returns a range as a float.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    public static class EntityInRange
    {
        public delegate float RangeGetter<in T>(T _entity, EntityId _targetEntityId, IBuffedStatsCollectionHandle _stats)
            where T : ISkillsCarrier, IGameEntity;
    }
}
