/*
 * Serialization mode values and a contract for objects that serialize themselves by name through a
 * DataSerializerBase, with optional custom data.
 */
using System;

namespace SharedBaseLib.Serialization
{
    public enum EMode
    {
        EMode_Read,
        EMode_Write,
        BuildRuntimeAssets
    }

    public interface IDataSerializable
    {
        void Serialize(String _name, DataSerializerBase _s, Object _customData = null);
    }

}
