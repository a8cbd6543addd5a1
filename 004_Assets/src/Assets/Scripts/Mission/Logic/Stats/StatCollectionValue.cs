using Assets.Scripts.Mission.Utilities;
using SharedBaseLib;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class StatCollectionValue<T> : StatValueBase<T>, IStatCollectionValue<T>, IReadonlyStatCollectionValue<T>, IDataSerializable, IReadonlyStatCollectionValueBase, IStatCollectionValueBase, IReadonlyStatValueBase, IStatValueBase, IManagedStatValueBase, IAcierDataSerializable, IAcierDataTemplateSerializable, IAcierDataDeSerializable where T : struct
    {
        protected BBList<T> m_Collection;

        public override void ApplyBuff(IBuff _buff, IEntity _entity)
        {
        }

        public void Reset()
        {
        }

        public override object ValueObject
        {
            set
            {
            }
        }

        public virtual void Read(IDataReader _dataReader)
        {
        }

        public virtual void Serialize(string _name, DataSerializerBase _s, object _customData = null)
        {
        }
    }
}
