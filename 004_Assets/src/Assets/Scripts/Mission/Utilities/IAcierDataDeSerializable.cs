/*
 * Adds reading from an IDataReader to the serializable contract it extends.
 */
namespace Assets.Scripts.Mission.Utilities
{
    public interface IAcierDataDeSerializable : IAcierDataSerializable
    {
        void Read(IDataReader _dataReader);
    }
}
