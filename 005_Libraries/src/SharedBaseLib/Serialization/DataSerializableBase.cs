using System;

namespace SharedBaseLib.Serialization
{
    /// <summary>
    /// An <see cref="IDataSerializable"/> kept in its own section: the section is entered, the data serialized, and left.
    /// </summary>
    public abstract class DataSerializableBase : IDataSerializable
    {
        public void Serialize(String _name, DataSerializerBase _s, Object _customData = null)
        {
            // When the section is missing nothing is serialized and the fields keep their values.
            if (!_s.SerializeEnter(_name))
            {
                SerializeInternal(_s, _customData);
            }
            // Runs even when the section is missing, because the enter pushed a section either
            // way.
            _s.SerializeExit(_name);
        }

        protected abstract void SerializeInternal(DataSerializerBase _s, Object _customData = null);
    }
}
