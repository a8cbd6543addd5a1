using Assets.Scripts.Mission.Logic.AI;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Skills;
using Assets.Scripts.Mission.Logic.StateMachines.CharacterCondition;
using SharedDataLib;
using SolraDor.Acier;
using SolraDor.Common;
using SolraDor.Messenger;

using Random = UnityEngine.Random;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects {
    public class SurgeOfFurySkillEffect : SweepSkillEffectWrapperBase<PlayerCharacter, ISkillPayload, PlayerCharacter> {

        protected class EffectInstance : SweepEffectInstanceBase {
            void TrySetFleeingAllowed(bool _allowed) { }

            protected override void OnSweepUpdate() { }

            protected override void OnSweepHitPostEffect(EntityId _targetId) { }
        }
    }
}
