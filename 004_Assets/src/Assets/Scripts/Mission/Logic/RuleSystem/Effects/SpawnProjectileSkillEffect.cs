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
            private bool m_waiting;

            public void Done()
            {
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
    }
}
