using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class RuleTypes : IEnumDefinition
    {
        public RuleTypes()
        {
        }
    }
}
