namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    using Assets.Scripts.Mission.Logic.Combat;
    using Assets.Scripts.Mission.Logic.Entities;

    public abstract class CombatSkillRuleBase : SkillRuleBase<PlayerCharacter>, ICombatAnimationControllingRule
    {
        public abstract SkillActBehaviour.IParams SkillParams { get; }
    }
}
