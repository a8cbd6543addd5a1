/*
 * Generic effects wrapper that takes all its behaviour from the target collector base. It requires
 * a skills carrier and an entity-id payload.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Triggers;
using Assets.Scripts.Mission.Logic.Components;
using SolraDor.Acier;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects {
    
    public class TargetCollectorSkillEffectsWrapper<T, TPayload> : TargetCollectorSkillEffectBase<T, TPayload>
        where T: ISkillsCarrier 
        where TPayload: IEntityIdSkillPayload {
    }
}
