using Assets.Scripts.Main.UI.DataModelDescGen;
using Assets.Scripts.Mission.Definitions.StorageBase;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public interface IManagedStatValueBase : IDataSerializable, IReadonlyStatValueBase, IStatValueBase, IAcierDataSerializable, IAcierDataTemplateSerializable, IAcierDataDeSerializable
    {
        void Reset();
    }
}
