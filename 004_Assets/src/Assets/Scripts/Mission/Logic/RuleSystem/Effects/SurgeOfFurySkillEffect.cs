using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using SharedDataLib;
using SolraDor.Acier;
using SolraDor.Common;
using SolraDor.Messenger;

using Random = UnityEngine.Random;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects {
    public partial class SurgeOfFurySkillEffect : SweepSkillEffectWrapperBase<PlayerCharacter, ISkillPayload, PlayerCharacter> {

        protected class EffectInstance : SweepEffectInstanceBase {
            void TrySetFleeingAllowed(bool _allowed) { }

            protected override void OnSweepUpdate() { }

            protected override void OnSweepHitPostEffect(EntityId _targetId) { }
        }
    }
}
