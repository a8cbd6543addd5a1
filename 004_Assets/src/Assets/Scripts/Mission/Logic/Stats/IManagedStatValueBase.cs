/*
 * Managed stat value, serializable through both the general and the Acier data interfaces, that
 * can be reset.
 */
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public interface IManagedStatValueBase : IDataSerializable, IReadonlyStatValueBase, IStatValueBase, IAcierDataSerializable, IAcierDataTemplateSerializable, IAcierDataDeSerializable
    {
        void Reset();
    }
}
