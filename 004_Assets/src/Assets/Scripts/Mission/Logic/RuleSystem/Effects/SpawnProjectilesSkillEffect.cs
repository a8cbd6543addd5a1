// ReSharper disable once CheckNamespace

using System;
using Assets.Scripts.Mission.Definitions;
using static Assets.Scripts.Mission.Definitions.ProjectileData;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class SpawnProjectilesSkillEffect<TEntity, TPayload> : SkillEffectBase<TEntity, TPayload>
        where TEntity : IRulesCarrier, ISkillsCarrier, IGameEntity
        where TPayload : ISkillPayload
    {
        private readonly EProjectileType m_ProjectileType;
        private readonly SkillEffectsWrapper m_HitEffectsWrapper;
        /// <summary>
        /// Takes the entity and a target id and returns a list of enemy characters.
        /// </summary>
        private readonly Func<TEntity, EntityId, BBList<EnemyCharacter>> m_TargetsSelector;

        /// <summary>
        /// Projectiles are not spawned in this build (no projectile spawner): nothing flies and nothing keeps running.
        /// </summary>
        protected override IEffectInstance Apply(TEntity _entity, Assets.Scripts.Mission.Logic.Stats.IBuffedStatsCollectionHandle _stats)
        {
            // Callers get null rather than an effect instance.
            return null;
        }
    }
}
