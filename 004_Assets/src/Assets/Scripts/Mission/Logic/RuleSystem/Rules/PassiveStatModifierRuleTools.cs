/*
 * Static helper holding two float conditions. Being static, they are shared by every caller.
 */
using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Rules
{
    public static class PassiveStatModifierRuleTools
    {
        static Func<float, bool> s_firstValueCondition;
        static Func<float, bool> s_secondValueCondition;
    }
}
