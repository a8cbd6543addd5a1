/*
 * Looks up a name per attempt number and writes the result through a ref parameter.
 */
namespace Assets.Scripts.Mission.Utilities
{
    public interface IEnumDefinition
    {
        bool GetLookupName(string _name, int _try, ref string _result);
    }
}
