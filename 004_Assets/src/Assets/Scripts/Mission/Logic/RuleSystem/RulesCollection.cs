using System.Collections.Generic;
using static Assets.Scripts.Mission.Definitions.RuleData;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class RulesCollection
    {
        public struct RuleParamPair
        {
            public IRuleDefinition RuleDefinition;

            public IEnumerable<float> Parameters;
        }

        private readonly BBList<IRule>[,] m_Rules;

        private readonly IRule[] m_RulesPerType;

        public RulesCollection(BBList<RulesCollection.RuleParamPair> _rules)
        {
        }
    }
}
