using System;
using System.IO;
using ProtoBuf.Meta;

namespace Assets.Scripts.Network
{
    /// <summary>
    /// Serializer of the AcierProtocol messages (protobuf-net's model of the protocol classes).
    /// </summary>
    public sealed class AcierProtocolSerializer
    {
        public void Serialize(Stream _destination, object _message)
        {
            RuntimeTypeModel.Default.Serialize(_destination, _message);
        }

        public object Deserialize(Stream _source, object _value, Type _type)
        {
            return RuntimeTypeModel.Default.Deserialize(_source, _value, _type);
        }
    }
}
