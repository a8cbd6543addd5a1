/*
 * Declares a skill effect for carriers that hold rules and skills and are game entities. Apply
 * returns no instance, so the effect ends at once. The nested EffectInstance builds on
 * WrapperEffectInstance with the effect and null. It counts as running while it waits or while its
 * base update reports running, and Done ends the waiting once.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Definitions.ProjectileData;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Engine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class SpawnProjectileSkillEffect<TEntity, TPayload> : SkillEffectBase<TEntity, TPayload>
        where TEntity : IRulesCarrier,
            ISkillsCarrier,
            IGameEntity where TPayload : ISkillPayload
    {
        private class EffectInstance : WrapperEffectInstance
        {
            /// <summary>
            /// Set true by the constructor and cleared only by Done, so the instance keeps running
            /// at least until Done is called.
            /// </summary>
            private bool m_waiting;

            public EffectInstance(IEffect _effect)
                : base(_effect, null)
            {
                m_waiting = true;
            }

            /// <summary>
            /// Runs while the projectile flies and while the effects of its hit run.
            /// </summary>
            public override bool Update()
            {
                // The base update is stored before the flag is tested, so it runs on every call;
                // written inline after m_waiting, the || would skip it while waiting.
                bool wrappedRunning = base.Update();
                return m_waiting || wrappedRunning;
            }

            public void Done()
            {
                // The flag makes Done act only once: a second call neither clears anything nor
                // aborts the base again.
                if (m_waiting)
                {
                    m_waiting = false;
                    base.Abort();
                }
            }
        }

        private readonly EProjectileType m_projectileType;

        private readonly SkillEffectsWrapper m_hitEffectsWrapper;

        private readonly SkillEffectsWrapper m_explodeEffectsWrapper;

        /// <summary>
        /// Projectiles are not spawned in this build (no projectile spawner): nothing flies and nothing keeps running.
        /// </summary>
        protected override IEffectInstance Apply(TEntity _entity, IBuffedStatsCollectionHandle _stats)
        {
            return null;
        }
    }
}
