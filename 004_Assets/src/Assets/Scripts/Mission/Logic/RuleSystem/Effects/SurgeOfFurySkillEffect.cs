/*
 * Partial sweep skill effect for player characters. Its override creates a nested EffectInstance
 * for each application, bound to this effect, the character and the effects wrapper. The instance
 * plugs into the sweep base's hooks for per-update work and for each hit target.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using SharedDataLib;
using SolraDor.Acier;
using SolraDor.Common;
using SolraDor.Messenger;

using Random = UnityEngine.Random;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects {
    public partial class SurgeOfFurySkillEffect : SweepSkillEffectWrapperBase<PlayerCharacter, ISkillPayload, PlayerCharacter> {

        /// <summary>
        /// Builds a new instance on every call; nothing is cached or reused here.
        /// </summary>
        protected override IEffectInstance CreateEffectInstance(PlayerCharacter _entity, SkillEffectsWrapper _wrapper) {
            return new EffectInstance(this, _entity, _wrapper);
        }

        /// <summary>
        /// Protected and nested, so only this effect and its subclasses can name or create it.
        /// </summary>
        protected class EffectInstance : SweepEffectInstanceBase {
            public EffectInstance(IEffect _effect, PlayerCharacter _entity, SkillEffectsWrapper _wrapper) : base(_effect, _entity, _wrapper) { }

            void TrySetFleeingAllowed(bool _allowed) { }

            protected override void OnSweepUpdate() { }

            protected override void OnSweepHitPostEffect(EntityId _targetId) { }
        }
    }
}
