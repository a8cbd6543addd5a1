using Database;

namespace Assets.Scripts.Mission.Definitions
{
	// Categorized identifier of something that can be found in the data requiring specific processing later on
	//
	// A DataType is the combination of a GameID (basic identifier) and a Definition (auto-generated
	//  version of a Xml leaf containing all relevant data).
	public interface IDataType
	{
	    /// <summary>
	    /// IDataManager.IsValid checks a type from outside; this one asks the type itself.
	    /// </summary>
	    GameID GameID { get; }

        bool IsValid { get; }
	}
}
