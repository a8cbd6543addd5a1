/*
 * Name lookup for rule types: the first try returns the name unchanged and every later try fails,
 * so only the exact name is looked up.
 */
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public class RuleTypes : IEnumDefinition
    {
        public RuleTypes()
        {
        }

        public bool GetLookupName(string _name, int _try, ref string _result)
        {
            if (_try > 0)
            {
                return false;
            }
            _result = _name;
            return true;
        }
    }
}
