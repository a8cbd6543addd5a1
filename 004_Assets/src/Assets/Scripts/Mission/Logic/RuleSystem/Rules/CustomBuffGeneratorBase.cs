using System;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    /// <summary>
    /// A buff generator a rule makes for itself (passive stat modifiers): it makes its buffs, and carries the predicate that keeps them active.
    /// </summary>
    public abstract class CustomBuffGeneratorBase : IBuffGenerator
    {
        private Func<IEntity, IBuff, bool> m_IsActivePredicate;

        public abstract void MakeBuffs(BBList<IBuff> _result, IEntity _creator, IEntity _targetEntity);

        public Func<IEntity, IBuff, bool> IsActivePredicate
        {
            get { return m_IsActivePredicate; }
            set { m_IsActivePredicate = value; }
        }
    }
}
