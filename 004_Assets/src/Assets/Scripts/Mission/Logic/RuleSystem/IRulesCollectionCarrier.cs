/*
 * Definition that carries a collection of rules from the definitions data.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    using static Assets.Scripts.Mission.Definitions.Data;

    public interface IRulesCollectionCarrier : IDefinition
    {
        RulesCollection RulesCollection { get; }
    }
}
