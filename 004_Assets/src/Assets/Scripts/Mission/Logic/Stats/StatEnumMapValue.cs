/*
 * A collection stat value over TValue with a second struct type parameter TKey, which it exposes
 * only through KeyType. Storage, equality and the typed and object-typed operations come from the
 * base collection value. Its Read and Serialize overrides have empty bodies, like the base ones,
 * so reading and serialising change nothing.
 */
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class StatEnumMapValue<TKey, TValue> : StatCollectionValue<TValue>, IStatEnumMapValue, IDataSerializable, IReadonlyStatCollectionValueBase, IStatCollectionValueBase, IReadonlyStatValueBase, IStatValueBase, IManagedStatValueBase, IAcierDataSerializable, IAcierDataTemplateSerializable, IAcierDataDeSerializable where TKey : struct where TValue : struct
    {
        public StatEnumMapValue(StatTypes.EStatType _statType, StatValueCollection _statValueCollection) : base(_statType, _statValueCollection)
        {
        }

        public System.Type KeyType
        {
            get
            {
                return typeof(TKey);
            }
        }

        public override void Read(IDataReader _dataReader)
        {
        }

        public override void Serialize(string _name, DataSerializerBase _s, object _customData = null)
        {
        }
    }
}
