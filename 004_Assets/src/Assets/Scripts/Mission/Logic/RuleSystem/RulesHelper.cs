using System.Diagnostics.CodeAnalysis;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public static class RulesHelper
    {
        private static readonly BBList<Enum<RuleTypes>> s_RulesList;

        private static readonly bool[] s_RulesSet;

        private static readonly BBList<IEffect> s_Effects = new BBList<IEffect>();

        public static void ApplyRules(IRulesCarrier _entity, ETriggerFrequency _frequency, BBList<IEffectInstance> _effectInstances)
        {
        }
    }
}
