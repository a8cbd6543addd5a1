using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;
using static Assets.Scripts.Mission.Logic.StateMachines.CharacterCondition;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects {
    public class CombatReactSkillEffect : ParticipantCarrierSkillEffectBase<PlayerCharacter, IEntityIdSkillPayload> {
        
        public EStateType Condition { get; private set; }
        public AnimatorEventType AnimatorEvent { get; private set; }
        public bool AllowReact { get; private set; }
        public EAnimAllowed ReactAnimType { get; private set; }
    } 
}
