using System;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    /// <summary>
    /// A custom buff generator for a stat of value type <typeparamref name="T"/>: its factory makes the buff for the creator and the target.
    /// </summary>
    public class CustomBuffGenerator<T> : CustomBuffGeneratorBase
        where T : struct
    {
        private readonly Func<IEntity, IEntity, IBuff> m_BuffFactory;

        public CustomBuffGenerator(Func<IEntity, IEntity, IBuff> _buffFactory)
        {
            m_BuffFactory = _buffFactory;
        }

        public override void MakeBuffs(BBList<IBuff> _result, IEntity _creator, IEntity _targetEntity)
        {
            IBuff buff = m_BuffFactory(_creator, _targetEntity);
            if (buff != null)
            {
                _result.Add(buff);
            }
        }
    }
}
