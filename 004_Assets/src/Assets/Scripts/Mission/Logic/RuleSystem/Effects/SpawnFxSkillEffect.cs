/*
 * A skill effect for any skill carrier and payload type that produces nothing when applied; the
 * nested state class is empty.
 */
using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class SpawnFxSkillEffect<TEntity, TPayload> : SkillEffectBase<TEntity, TPayload> where TEntity : ISkillsCarrier where TPayload : ISkillPayload
    {
        private sealed class FxSpawnState
        {
            public FxSpawnState()
            {
            }
        }

        /// <summary>
        /// Effects (fx) are not spawned in this build: nothing keeps running.
        /// </summary>
        protected override IEffectInstance Apply(TEntity _entity, Assets.Scripts.Mission.Logic.Stats.IBuffedStatsCollectionHandle _stats)
        {
            // Returns null whatever entity or stats handle is passed.
            return null;
        }
    }
}
