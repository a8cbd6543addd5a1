using System;

namespace SharedBaseLib.Serialization
{
    public static class DataSerializableExtensions
    {
        /// <summary>Serializes the section only when there is an object to hold it.</summary>
        public static void SerializeSafe(this DataSerializableBase _self, DataSerializerBase _s, String _name)
        {
            // A null object enters no section and serializes nothing.
            if (_self != null)
            {
                _self.Serialize(_name, _s);
            }
        }
    }
}
