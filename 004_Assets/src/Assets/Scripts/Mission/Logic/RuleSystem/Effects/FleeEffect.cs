using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// This effect will startle the player to flee
    /// </summary>
    internal class FleeEffect : SkillEffectBase<PlayerCharacter, ISkillPayload>
    {
        private class FleeEffectInstance : EffectInstanceBase
        {
            /// <summary>
            /// The instance runs for at least this long on the game timer.
            /// </summary>
            private const float EffectMinTime = 0.5f;
            private readonly SimpleGameTimer m_minTimer;

            public FleeEffectInstance(IEffect _effect)
                : base(_effect)
            {
                m_minTimer = new SimpleGameTimer();
                m_minTimer.Start(EffectMinTime);
            }

            /// <summary>
            /// The player is startled for at least the minimum time.
            /// </summary>
            public override bool Update()
            {
                // The timer alone decides the lifetime. WantsToFlee is not checked.
                return !m_minTimer.IsElapsed;
            }

            /// <summary>
            /// WantsToFlee keeps whatever value it has when the instance is aborted.
            /// </summary>
            public override void Abort()
            {
            }
        }

        /// <summary>
        /// Makes the player's combat participant want to flee.
        /// </summary>
        protected override IEffectInstance Apply(PlayerCharacter _entity, IBuffedStatsCollectionHandle _stats)
        {
            CombatController combat = CombatController.Instance;
            // Without combat or a player participant, nothing is set and no instance is returned.
            if (combat == null || combat.PlayerParticipant == null)
            {
                return null;
            }
            combat.PlayerParticipant.WantsToFlee = true;
            return new FleeEffectInstance(this);
        }
    }
}
