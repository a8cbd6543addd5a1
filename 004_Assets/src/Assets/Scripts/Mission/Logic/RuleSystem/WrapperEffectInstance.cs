using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class WrapperEffectInstance : EffectInstanceBase
    {
        private readonly BBList<IEffectInstance> m_WrappedEffectInstances;

        public override void Abort()
        {
        }
    }
}
