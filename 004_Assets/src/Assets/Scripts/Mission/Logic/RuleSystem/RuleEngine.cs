using System;
using System.Collections.Generic;
using Database;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    /// <summary>
    /// The registry of rule (guard) types: their ids, their default parameter, and the rule types each skill brings.
    /// </summary>
    public static class RuleEngine
    {
        /// <summary>
        /// The rule types a skill brings.
        /// </summary>
        public class RulesPerSkill : BBList<Type>
        {
        }

        private static readonly BBList<Type> s_GuardTypes = new BBList<Type>();
        private static readonly Dictionary<Type, object> s_DefaultParameters = new Dictionary<Type, object>();
        private static readonly Dictionary<GameID, RulesPerSkill> s_GuardTypeRulesPerSkill = new Dictionary<GameID, RulesPerSkill>(new GameIDEqualityComparer());

        /// <summary>
        /// Registers every rule class of the game (the concrete implementations of IRule), in the order of their names.
        /// </summary>
        static RuleEngine()
        {
            Type ruleInterface = typeof(RuleEngine).Assembly.GetType("Assets.Scripts.Mission.Logic.RuleSystem.IRule");
            if (ruleInterface == null)
            {
                return;
            }
            foreach (Type type in typeof(RuleEngine).Assembly.GetTypes())
            {
                if (type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && ruleInterface.IsAssignableFrom(type))
                {
                    s_GuardTypes.Add(type);
                }
            }
            s_GuardTypes.Sort((_a, _b) => string.CompareOrdinal(_a.FullName, _b.FullName));
        }

        /// <summary>
        /// The registered rule types; a rule type's id is its index.
        /// </summary>
        public static BBList<Type> GuardTypes
        {
            get { return s_GuardTypes; }
        }

        /// <summary>
        /// The rule types of each skill, by the skill's game id.
        /// </summary>
        public static Dictionary<GameID, RulesPerSkill> GuardTypeRulesPerSkill
        {
            get { return s_GuardTypeRulesPerSkill; }
        }

        public static int GetGuardTypeId(Type _guardType)
        {
            return s_GuardTypes.IndexOf(_guardType);
        }

        /// <summary>
        /// The parameter a rule type takes when none is given.
        /// </summary>
        public static object GetDefaultParameter(Type _guardType)
        {
            object parameter;
            return s_DefaultParameters.TryGetValue(_guardType, out parameter) ? parameter : new RuleType.NullValue();
        }
    }
}
