using static Assets.Scripts.Mission.Definitions.Data;
using System.Collections.ObjectModel;

namespace Assets.Scripts.Mission.Definitions
{
    // A DataManager is in charge of retrieving the definition that correspond to a given data type.
    public interface IDataManager<TType, TDefinition>
        where TType : DataType<TType, TDefinition>
        where TDefinition : class, IDefinition
    {
        /// <summary>
        /// TDefinition is constrained to a class, so the lookups can return null. Types is
        /// read-only to callers.
        /// </summary>
        TDefinition GetDefinition(TType _type);

        TDefinition GetDefinitionByName(string _name);

        bool IsValid(TType _type);

        ReadOnlyCollection<TType> Types { get; }
    }
}
