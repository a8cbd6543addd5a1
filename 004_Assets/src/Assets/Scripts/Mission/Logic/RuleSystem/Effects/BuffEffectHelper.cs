using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// What the buff effects share: make the generator's buffs for the target and put them on it.
    /// </summary>
    public static class BuffEffectHelper
    {
        /// <summary>
        /// Puts the buffs of the generator on the target's buffs; returns one instance per buff (wrapped when several), none without a target.
        /// </summary>
        public static IEffectInstance ApplyBuffs(IEffect _effect, IBuffGenerator _generator, Predicate<IBuffsCarrier> _activityPredicate, IEntity _entity, EntityId _targetId, BBList<IBuff> _buffList)
        {
            return Apply(_effect, _generator, _activityPredicate, _entity, _targetId, _buffList, (_target, _buff) =>
            {
                _target.Buffs.AddBuff(_buff);
                return new BuffEffect<IRulesCarrier>.EffectInstance(_effect, _target, _buff, _activityPredicate);
            });
        }

        /// <summary>
        /// Adds the buffs of the generator as super buffs of the rule definition to the target's super buff stats.
        /// </summary>
        public static IEffectInstance ApplySuperBuffs(IEffect _effect, IBuffGenerator _generator, int _ruleDefinitionId, Predicate<ISuperBuffsStatsCarrier> _activityPredicate, IEntity _entity, EntityId _targetId, BBList<IBuff> _buffList)
        {
            return Apply(_effect, _generator, _activityPredicate, _entity, _targetId, _buffList, (_target, _buff) =>
            {
                _target.SuperBuffsStatsHandle.AddSuperBuff(_buff, _ruleDefinitionId);
                return new SuperBuffEffect<IRulesCarrier>.EffectInstance(_effect, _target, _buff, _ruleDefinitionId, _activityPredicate);
            });
        }

        /// <summary>
        /// Makes the generator's buffs for the target (when it is there and the predicate lets it be active) and puts
        /// each on it, through the given add that returns the buff's instance; the instances wrapped as one.
        /// </summary>
        private static IEffectInstance Apply<TTarget>(IEffect _effect, IBuffGenerator _generator, Predicate<TTarget> _activityPredicate, IEntity _entity, EntityId _targetId, BBList<IBuff> _buffList, Func<TTarget, IBuff, IEffectInstance> _addBuff) where TTarget : class, IEntity
        {
            TTarget target = EffectTargetHelper.GetTargetEntity<TTarget>(_entity, _targetId);
            if (target == null || _generator == null)
            {
                return null;
            }
            if (_activityPredicate != null && !_activityPredicate(target))
            {
                return null;
            }

            _buffList.Clear();
            _generator.MakeBuffs(_buffList, _entity, target);
            BBList<IEffectInstance> instances = new BBList<IEffectInstance>();
            foreach (IBuff buff in _buffList)
            {
                instances.Add(_addBuff(target, buff));
            }
            _buffList.Clear();
            return Wrap(_effect, instances);
        }

        /// <summary>
        /// One instance as it is, several in a wrapper, none as null.
        /// </summary>
        public static IEffectInstance Wrap(IEffect _effect, BBList<IEffectInstance> _instances)
        {
            if (_instances.Count == 0)
            {
                return null;
            }
            if (_instances.Count == 1)
            {
                return _instances[0];
            }
            return new WrapperEffectInstance(_effect, _instances);
        }
    }
}
